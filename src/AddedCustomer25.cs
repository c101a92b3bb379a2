/*
 * Slot 25, matching the name's suffix; loads once the count reaches 26.
 */
namespace AddNpcs;

public sealed class AddedCustomer25 : AddedCustomer { protected override int Index => 25; }
