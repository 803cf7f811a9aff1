/*
 * Maps a pair of state variables to an integer region code. ClassifyRegion works from pressure and
 * temperature, using fixed limits and two boundary curves from SteamFormulas. The
 * ClassifyRegionBy* methods pair pressure, temperature, volume or enthalpy with a second property
 * and take that property's segment list from SegmentBuilder. Near a segment boundary they build a
 * reference state through SteamSegments to decide the side. The IsIn* checks return 4 or 0 from
 * range tests. In all of them 0 marks input the method cannot place, and the By* methods leave
 * their out region at 0 unless a boundary band was hit.
 */
using System;

internal static class RegionDetector
{
  /// <summary>
  /// Returns 0 outside the accepted domain. Up to 623.15 K it returns 1 or 2 against the saturation
  /// curve, up to 863.15 K it returns 3 or 2 against the boundary curve, up to 1073.15 K it returns
  /// 2, and up to 2273.15 K it returns 5 when pressure is at most 5E+07. Example: T = 1500 K with p
  /// = 1E+07 gives 5, with p = 6E+07 gives 0, and T = 900 K with p = 9E+07 gives 2.
  /// </summary>
  internal static int ClassifyRegion(double pressure, double temperature)
  {
    if (pressure < 611.213)
    {
      return 0;
    }
    // The 1E+08 cap applies only up to 1073.15 K. Above that, the 5E+07 test further down rejects
    // high pressure instead, so p = 2E+08 at 1500 K passes here but still returns 0.
    if (pressure > 1E+08 && temperature <= 1073.15)
    {
      return 0;
    }
    if (temperature < 273.15)
    {
      return 0;
    }
    if (temperature > 2273.15)
    {
      return 0;
    }
    if (temperature <= 623.15)
    {
      double boundary = SteamFormulas.SaturationPressureFromTemperature(temperature);
      // The test is strict, so a pressure exactly on the curve counts as region 2; the same holds
      // for the second boundary curve.
      if (pressure > boundary)
      {
        return 1;
      }
      return 2;
    }
    else
    {
      if (temperature <= 863.15)
      {
        double boundary2 = SteamFormulas.BoundaryPressureFromTemperature(temperature);
        if (pressure > boundary2)
        {
          return 3;
        }
        return 2;
      }
      else
      {
        if (temperature <= 1073.15)
        {
          return 2;
        }
        if (temperature <= 2273.15)
        {
          if (pressure > 5E+07)
          {
            return 0;
          }
          return 5;
        }
      }
    }
    // Reached only when temperature is NaN, since every comparison with NaN is false and no
    // earlier branch returns.
    return 0;
  }
  
  /// <summary>
  /// Finds which side of a segment boundary the pressure lies on for a given enthalpy. Each segment
  /// supplies a boundary pressure (Span.Magnitude) and relative tolerances. Inside that band the
  /// side is settled by building a state on the boundary: Span.Index is returned when p is at or
  /// below that state's pressure, Span.Group otherwise. Outside every band, the first segment whose
  /// boundary is at least p gives its Index, and a pressure above all boundaries gives 0.
  /// </summary>
  internal static int ClassifyRegionByBoundaryA(double pressure, double enthalpy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EnthalpySegments(enthalpy);
    // EnthalpySegments never returns null; a value outside every band gives an empty array, both
    // loops are skipped and 0 is returned.
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Magnitude;
      double upperMargin = boundary * segments[i].Source.MarkerEight.Magnitude;
      double lowerMargin = boundary * segments[i].Source.MarkerThree.Magnitude;
      // The larger of the two relative widths is applied on both sides. Example: boundary 1E+07
      // with factors 0.01 and -0.02 gives 1E+05 and 2E+05, so margin = 2E+05 and band = [9.8E+06,
      // 1.02E+07]. A negative margin leaves the band empty, and the fallback loop decides.
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (pressure >= boundary - margin && pressure <= boundary + margin)
      {
        // This is the only place the out region becomes non-zero, and it is kept even when Group
        // is returned.
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreatePrimarySegment(region, enthalpy);
        // Segments are tried in array order, so the first band containing p wins even if a later
        // band also contains it.
        if (pressure <= state.Pressure)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    // Runs only when no band matched, so the choice rests on the plain boundary comparison and
    // region stays 0.
    for (int j = 0; j < segments.Length; j++)
    {
      if (pressure <= segments[j].Span.Magnitude)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Same scheme as ClassifyRegionByBoundaryA, with entropy segments, the MarkerNine and MarkerFour
  /// factors, and the boundary state from CreateSecondarySegment.
  /// </summary>
  internal static int ClassifyRegionByBoundaryB(double pressure, double entropy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EntropySegments(entropy);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Magnitude;
      double upperMargin = boundary * segments[i].Source.MarkerNine.Magnitude;
      double lowerMargin = boundary * segments[i].Source.MarkerFour.Magnitude;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (pressure >= boundary - margin && pressure <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreateSecondarySegment(region, entropy);
        if (pressure <= state.Pressure)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (pressure <= segments[j].Span.Magnitude)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Same scheme with volume segments, MarkerTen and MarkerFive, and CreateTertiarySegment.
  /// </summary>
  internal static int ClassifyRegionByBoundaryC(double pressure, double volume, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.VolumeSegments(volume);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Magnitude;
      double upperMargin = boundary * segments[i].Source.MarkerTen.Magnitude;
      double lowerMargin = boundary * segments[i].Source.MarkerFive.Magnitude;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (pressure >= boundary - margin && pressure <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreateTertiarySegment(region, volume);
        if (pressure <= state.Pressure)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (pressure <= segments[j].Span.Magnitude)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Temperature counterpart of ClassifyRegionByBoundaryA, using the Scale members. Both
  /// comparisons are strict: a temperature equal to the boundary state's temperature goes to Group,
  /// and one equal to a segment's Scale in the fallback moves on to the next segment.
  /// </summary>
  internal static int ClassifyRegionByLimitA(double temperature, double enthalpy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EnthalpySegments(enthalpy);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Scale;
      double upperMargin = boundary * segments[i].Source.MarkerEight.Scale;
      double lowerMargin = boundary * segments[i].Source.MarkerThree.Scale;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (temperature >= boundary - margin && temperature <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreatePrimarySegment(region, enthalpy);
        if (temperature < state.Temperature)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (temperature < segments[j].Span.Scale)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Entropy variant of ClassifyRegionByLimitA, with MarkerNine, MarkerFour and
  /// CreateSecondarySegment.
  /// </summary>
  internal static int ClassifyRegionByLimitB(double temperature, double entropy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EntropySegments(entropy);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Scale;
      double upperMargin = boundary * segments[i].Source.MarkerNine.Scale;
      double lowerMargin = boundary * segments[i].Source.MarkerFour.Scale;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (temperature >= boundary - margin && temperature <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreateSecondarySegment(region, entropy);
        if (temperature < state.Temperature)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (temperature < segments[j].Span.Scale)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Volume variant of ClassifyRegionByLimitA, with MarkerTen, MarkerFive and
  /// CreateTertiarySegment.
  /// </summary>
  internal static int ClassifyRegionByLimitC(double temperature, double volume, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.VolumeSegments(volume);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Scale;
      double upperMargin = boundary * segments[i].Source.MarkerTen.Scale;
      double lowerMargin = boundary * segments[i].Source.MarkerFive.Scale;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (temperature >= boundary - margin && temperature <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreateTertiarySegment(region, volume);
        if (temperature < state.Temperature)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (temperature < segments[j].Span.Scale)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Volume counterpart using the Coefficient members, with the direction reversed. Index is
  /// returned when volume is above the boundary state's specific volume, and the fallback picks the
  /// first segment whose Coefficient is below the volume.
  /// </summary>
  internal static int ClassifyRegionByUpperA(double volume, double enthalpy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EnthalpySegments(enthalpy);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Coefficient;
      double upperMargin = boundary * segments[i].Source.MarkerEight.Coefficient;
      double lowerMargin = boundary * segments[i].Source.MarkerThree.Coefficient;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (volume >= boundary - margin && volume <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreatePrimarySegment(region, enthalpy);
        if (volume > state.SpecificVolume)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (volume > segments[j].Span.Coefficient)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Entropy variant of ClassifyRegionByUpperA, with MarkerNine, MarkerFour and
  /// CreateSecondarySegment.
  /// </summary>
  internal static int ClassifyRegionByUpperB(double volume, double entropy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EntropySegments(entropy);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Coefficient;
      double upperMargin = boundary * segments[i].Source.MarkerNine.Coefficient;
      double lowerMargin = boundary * segments[i].Source.MarkerFour.Coefficient;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (volume >= boundary - margin && volume <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreateSecondarySegment(region, entropy);
        if (volume > state.SpecificVolume)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (volume > segments[j].Span.Coefficient)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Places enthalpy against entropy segments. The boundary and factors come from Offset, the
  /// reference state comes from CreateSecondarySegment, and an enthalpy strictly below the
  /// reference gives Index.
  /// </summary>
  internal static int ClassifyRegionByUpperC(double enthalpy, double entropy, out RegionKind region)
  {
    region = 0;
    Segment[] segments = SegmentBuilder.EntropySegments(entropy);
    if (segments == null)
    {
      return 0;
    }
    for (int i = 0; i < segments.Length; i++)
    {
      double boundary = segments[i].Span.Offset;
      double upperMargin = boundary * segments[i].Source.MarkerNine.Offset;
      double lowerMargin = boundary * segments[i].Source.MarkerFour.Offset;
      double margin = Math.Max(upperMargin, -lowerMargin);
      if (enthalpy >= boundary - margin && enthalpy <= boundary + margin)
      {
        region = segments[i].Source.Data;
        SteamState state = SteamSegments.CreateSecondarySegment(region, entropy);
        if (enthalpy < state.Enthalpy)
        {
          return segments[i].Span.Index;
        }
        return segments[i].Span.Group;
      }
    }
    for (int j = 0; j < segments.Length; j++)
    {
      if (enthalpy < segments[j].Span.Offset)
      {
        return segments[j].Span.Index;
      }
    }
    return 0;
  }
  
  /// <summary>
  /// Returns 4 only when pressure is within [611.213, 2.2064E+07] and quality within [0, 1], ends
  /// included.
  /// </summary>
  internal static int IsInBackwardRange(double pressure, double quality)
  {
    if (pressure < 611.213 || pressure > 2.2064E+07)
    {
      return 0;
    }
    if (quality < 0.0 || quality > 1.0)
    {
      return 0;
    }
    return 4;
  }
  
  /// <summary>
  /// Same quality test, with temperature limited to [273.15, 647.096].
  /// </summary>
  internal static int IsInSteamRange(double temperature, double quality)
  {
    if (temperature < 273.15 || temperature > 647.096)
    {
      return 0;
    }
    if (quality < 0.0 || quality > 1.0)
    {
      return 0;
    }
    return 4;
  }
  
  /// <summary>
  /// Only quality is tested; the second argument never affects the result.
  /// </summary>
  internal static int IsInUnitRange(double quality, double other)
  {
    if (quality < 0.0 || quality > 1.0)
    {
      return 0;
    }
    return 4;
  }
}
