/*
 * Slot 9, matching the name's 09 suffix; loads once the count reaches 10.
 */
namespace AddNpcs;

public sealed class AddedCustomer09 : AddedCustomer { protected override int Index => 9; }
