using System.Globalization;

/// <summary>
/// Cultures and message texts of the cycle files. The save date and time are written under
/// en_US, then CurrCult is restored.
/// </summary>
internal static class Lng
{
    internal static readonly CultureInfo en_US = new CultureInfo("en-US", false);
    /// <summary>
    /// Taken when Lng is first used, which is before the first switch to en_US.
    /// </summary>
    internal static readonly CultureInfo CurrCult = CultureInfo.CurrentCulture;
    /// <summary>
    /// The texts of the message boxes. They are not in the first commit, so they are empty.
    /// </summary>
    internal static readonly string Error_Message = "";
    internal static readonly string Error_Header = "";
    internal static readonly string Save_Common_Message = "";
}
