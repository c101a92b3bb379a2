/*
 * Slot 6, matching the name's 06 suffix; loads once the count reaches 7.
 */
namespace AddNpcs;

public sealed class AddedCustomer06 : AddedCustomer { protected override int Index => 6; }
