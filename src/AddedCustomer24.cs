/*
 * Slot 24, matching the name's suffix; loads once the count reaches 25.
 */
namespace AddNpcs;

public sealed class AddedCustomer24 : AddedCustomer { protected override int Index => 24; }
