/*
 * Slot 14, matching the name's suffix; loads once the count reaches 15.
 */
namespace AddNpcs;

public sealed class AddedCustomer14 : AddedCustomer { protected override int Index => 14; }
