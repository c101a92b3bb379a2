/*
 * Slot 26, matching the name's suffix; loads once the count reaches 27.
 */
namespace AddNpcs;

public sealed class AddedCustomer26 : AddedCustomer { protected override int Index => 26; }
