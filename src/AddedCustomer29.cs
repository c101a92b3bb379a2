/*
 * Slot 29, the last; its name's suffix must match; loads only at count 30.
 */
namespace AddNpcs;

public sealed class AddedCustomer29 : AddedCustomer { protected override int Index => 29; }
