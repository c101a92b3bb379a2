/*
 * Slot 22, matching the name's suffix; loads once the count reaches 23.
 */
namespace AddNpcs;

public sealed class AddedCustomer22 : AddedCustomer { protected override int Index => 22; }
