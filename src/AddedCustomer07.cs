/*
 * Slot 7, matching the name's 07 suffix; loads once the count reaches 8.
 */
namespace AddNpcs;

public sealed class AddedCustomer07 : AddedCustomer { protected override int Index => 7; }
