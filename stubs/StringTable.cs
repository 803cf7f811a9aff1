// Stand-in for the program's hidden string table. The first commit calls StringTable.bxn, Get and
// GetString with numeric ids whose texts it keeps encoded outside these sources; no decoder and no
// text exists for them, and none is to be written. Every id therefore answers the token "R" + id
// (invariant digits): it is unique per id, so lookups by the same id still meet (resource keys,
// scale names that round-trip through cycle files, the info window's check-box names); it is a
// valid WPF element name and resource key; and .NET reads a letter R followed by digits as its
// round-trip number format, so values formatted with a hidden format string still show. Labels and
// titles show the tokens. One exception: id 369356454, the culture of every chart and print label,
// answers "" (the invariant culture, as FENVOTIA's cultures do). A token is no valid language tag,
// and WPF's text layout rejects it whenever it falls back to its composite font, which it does for
// the labels' typeface token (id 369356434) on every machine.
internal static class StringTable
{
  internal static string bxn(int id)
  {
    if (id == 369356454)
      return "";
    return "R" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
  }

  internal static string Get(int id)
  {
    return bxn(id);
  }

  internal static string GetString(int id)
  {
    return bxn(id);
  }
}
