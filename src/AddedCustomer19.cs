/*
 * Slot 19, matching the name's suffix; loads once the count reaches 20.
 */
namespace AddNpcs;

public sealed class AddedCustomer19 : AddedCustomer { protected override int Index => 19; }
