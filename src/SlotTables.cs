/// <summary>
/// The second set of curves TableInterpolator reads beside BucketTable.BucketGrid, each a
/// StateVector array read with Coefficient as the abscissa. Like BucketGrid, the field has no
/// initializer and stays null until code elsewhere assigns it; nothing in the program does, and
/// TableInterpolator itself has no caller.
/// </summary>
internal static class SlotTables
{
    internal static StateVector[][] Tables;
}
