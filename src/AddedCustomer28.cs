/*
 * Slot 28, matching the name's suffix; loads once the count reaches 29.
 */
namespace AddNpcs;

public sealed class AddedCustomer28 : AddedCustomer { protected override int Index => 28; }
