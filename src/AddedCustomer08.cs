/*
 * Slot 8, matching the name's 08 suffix; loads once the count reaches 9.
 */
namespace AddNpcs;

public sealed class AddedCustomer08 : AddedCustomer { protected override int Index => 8; }
