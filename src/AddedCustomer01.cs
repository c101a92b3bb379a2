/*
 * Slot 1, matching the name's 01 suffix; loads once the count reaches 2.
 */
namespace AddNpcs;

public sealed class AddedCustomer01 : AddedCustomer { protected override int Index => 1; }
