/// <summary>
/// Throws a general exception built from table text and the step's formatted value.
/// </summary>
internal static class ErrorThrower {
    internal static void ThrowUnknownKind(RegionStep h) {
        throw new System.Exception(StringTable.bxn(369353538) + h.ToString(StringTable.bxn(369355316)));
    }
}
