/*
 * Slot 11, matching the name's suffix; loads once the count reaches 12.
 */
namespace AddNpcs;

public sealed class AddedCustomer11 : AddedCustomer { protected override int Index => 11; }
