/*
 * Slot 12, matching the name's suffix; loads once the count reaches 13.
 */
namespace AddNpcs;

public sealed class AddedCustomer12 : AddedCustomer { protected override int Index => 12; }
