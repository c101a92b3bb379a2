/*
 * Slot 0, matching the name's 00 suffix; loads once the count reaches 1.
 */
namespace AddNpcs;

public sealed class AddedCustomer00 : AddedCustomer { protected override int Index => 0; }
