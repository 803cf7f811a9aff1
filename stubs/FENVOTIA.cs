// Stand-in for the report texts ReportPrinter reads: column headers, phase names, row labels,
// the typeface, the date and time cultures, the quality format and the page header. The first
// commit does not hold these texts, so every member is an empty string: an empty culture name is
// the invariant culture and an empty format is the general one.
internal static class FENVOTIA
{
  internal static readonly string DS2 = "";
  internal static readonly string DS3 = "";
  internal static readonly string DS4 = "";
  internal static readonly string DS5 = "";
  internal static readonly string DS6 = "";
  internal static readonly string DS9 = "";
  internal static readonly string DS10 = "";
  internal static readonly string DS12 = "";
  internal static readonly string DS13 = "";
  internal static readonly string DS14 = "";
  internal static readonly string DS15 = "";
  internal static readonly string DS16 = "";
  internal static readonly string DS17 = "";
  internal static readonly string DS18 = "";
  internal static readonly string DS20 = "";
  internal static readonly string DS21 = "";
  internal static readonly string DS22 = "";
  internal static readonly string DS23 = "";
  internal static readonly string DS24 = "";
  internal static readonly string DS25 = "";
  internal static readonly string DS26 = "";
  internal static readonly string DS29 = "";
  internal static readonly string DS30 = "";
  internal static readonly string DS31 = "";
  internal static readonly string DS32 = "";
  internal static readonly string DS33 = "";
  internal static readonly string DS34 = "";
  internal static readonly string DS35 = "";
  internal static readonly string DS36 = "";
}
