/*
 * Slot 23, matching the name's suffix; loads once the count reaches 24.
 */
namespace AddNpcs;

public sealed class AddedCustomer23 : AddedCustomer { protected override int Index => 23; }
