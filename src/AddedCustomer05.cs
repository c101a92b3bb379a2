/*
 * Slot 5, matching the name's 05 suffix; loads once the count reaches 6.
 */
namespace AddNpcs;

public sealed class AddedCustomer05 : AddedCustomer { protected override int Index => 5; }
