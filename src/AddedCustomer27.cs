/*
 * Slot 27, matching the name's suffix; loads once the count reaches 28.
 */
namespace AddNpcs;

public sealed class AddedCustomer27 : AddedCustomer { protected override int Index => 27; }
