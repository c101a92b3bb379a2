/*
 * Slot 3, matching the name's 03 suffix; loads once the count reaches 4.
 */
namespace AddNpcs;

public sealed class AddedCustomer03 : AddedCustomer { protected override int Index => 3; }
