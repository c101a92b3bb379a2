/*
 * Slot 17, matching the name's suffix; loads once the count reaches 18.
 */
namespace AddNpcs;

public sealed class AddedCustomer17 : AddedCustomer { protected override int Index => 17; }
