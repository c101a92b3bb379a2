/*
 * Slot 21, matching the name's suffix; loads once the count reaches 22.
 */
namespace AddNpcs;

public sealed class AddedCustomer21 : AddedCustomer { protected override int Index => 21; }
