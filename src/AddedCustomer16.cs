/*
 * Slot 16, matching the name's suffix; loads once the count reaches 17.
 */
namespace AddNpcs;

public sealed class AddedCustomer16 : AddedCustomer { protected override int Index => 16; }
