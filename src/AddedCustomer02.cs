/*
 * Slot 2, matching the name's 02 suffix; loads once the count reaches 3.
 */
namespace AddNpcs;

public sealed class AddedCustomer02 : AddedCustomer { protected override int Index => 2; }
