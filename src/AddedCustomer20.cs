/*
 * Slot 20, matching the name's suffix; loads once the count reaches 21.
 */
namespace AddNpcs;

public sealed class AddedCustomer20 : AddedCustomer { protected override int Index => 20; }
