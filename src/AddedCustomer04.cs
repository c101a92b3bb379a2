/*
 * Slot 4, matching the name's 04 suffix; loads once the count reaches 5.
 */
namespace AddNpcs;

public sealed class AddedCustomer04 : AddedCustomer { protected override int Index => 4; }
