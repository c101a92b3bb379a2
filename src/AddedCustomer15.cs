/*
 * Slot 15, matching the name's suffix; loads once the count reaches 16.
 */
namespace AddNpcs;

public sealed class AddedCustomer15 : AddedCustomer { protected override int Index => 15; }
