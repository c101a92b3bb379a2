/*
 * Slot 10, matching the name's suffix; loads once the count reaches 11.
 */
namespace AddNpcs;

public sealed class AddedCustomer10 : AddedCustomer { protected override int Index => 10; }
