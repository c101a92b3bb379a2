/*
 * Slot 18, matching the name's suffix; loads once the count reaches 19.
 */
namespace AddNpcs;

public sealed class AddedCustomer18 : AddedCustomer { protected override int Index => 18; }
