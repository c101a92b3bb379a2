/*
 * Slot 13, matching the name's suffix; loads once the count reaches 14.
 */
namespace AddNpcs;

public sealed class AddedCustomer13 : AddedCustomer { protected override int Index => 13; }
