/// <summary>
/// Blends two values s and v for a point (h, p) from the curves in
/// SteamPropertyTables.AllPressureLevels, where each curve is an array of StateVector points read
/// by Rate. FindBracket picks a segment on two neighbouring curves around p, one on each side of h.
/// InterpolateBracket interpolates Offset, Scale and Bias along both segments at p. It then blends
/// Scale and Bias across the segments by where h falls between the two Offsets.
/// </summary>
internal static class BracketInterpolator
{
  internal static PhaseLimits FindBracketSet(double h, double p)
  {
    for (int i = 0; i < SteamPropertyTables.AllPressureLevels.Length; i++)
    {
      StateVector[] c = SteamPropertyTables.AllPressureLevels[i];
      double value = InterpolateValue(c, p);
    }
    return new PhaseLimits();
  }
  
  /// <summary>
  /// Returns the curve's Offset at yCoord by linear interpolation in Rate. Below the curve's range
  /// it gives the first Offset, and above it the last. Example: points (Rate 1, Offset 10) and
  /// (Rate 3, Offset 30) with yCoord 2 give d = 0.5 and a result of 20.
  /// </summary>
  internal static double InterpolateValue(StateVector[] curve, double yCoord)
  {
    double result = 0.0;
    
    if (yCoord < curve[0].Rate)
    {
      return curve[0].Offset;
    }
    // Above the range the loop below finds no segment, so this last Offset is what is returned.
    if (yCoord > curve[curve.Length - 1].Rate)
    {
      result = curve[curve.Length - 1].Offset;
    }
    
    for (int i = 1; i < curve.Length; i++)
    {
      StateVector next = curve[i];
      
      // The comparison is strict, so a yCoord equal to an interior point's Rate falls into the
      // following segment, where d is 0 and the result is that point's Offset.
      if (yCoord < next.Rate)
      {
        StateVector prev = curve[i - 1];
        double prevRate = prev.Rate;
        double prevOffset = prev.Offset;
        double nextRate = next.Rate;
        double nextOffset = next.Offset;
        double d = (yCoord - prevRate) / (nextRate - prevRate);
        result = prevOffset + d * (nextOffset - prevOffset);
        break;
      }
    }
    return result;
  }
  
  /// <summary>
  /// For each curve in order, finds the Rate segment holding p and the Offset there. The first
  /// curve whose Offset exceeds h supplies the upper pair, and the previous curve's segment is the
  /// lower pair. On the first curve, and above the last, both pairs are the same segment.
  /// </summary>
  internal static PhaseLimits FindBracket(double h, double p)
  {
    // array holds the last curve whose Offset at p was not above h, and lowerStart and lowerEnd
    // hold that curve's segment around p.
    StateVector[] array = null;
    StateVector lowerStart = null;
    StateVector lowerEnd = null;
    
    for (int i = 0; i < SteamPropertyTables.AllPressureLevels.Length; i++)
    {
      StateVector[] curve = SteamPropertyTables.AllPressureLevels[i];
      
      if (p < curve[0].Rate)
      {
        return new PhaseLimits
        {
          RegionOneTwoBoundary = (array ?? curve)[0],
          RegionTwoThreeBoundary = curve[0],
          RegionThreeFourBoundary = lowerStart,
          RegionFourFiveBoundary = lowerEnd
        };
      }
      
      // array is indexed with this curve's length, so it must have at least as many points as
      // curve.
      if (p > curve[curve.Length - 1].Rate)
      {
        return new PhaseLimits
        {
          RegionOneTwoBoundary = curve[curve.Length - 1],
          RegionTwoThreeBoundary = (array ?? curve)[curve.Length - 1],
          RegionThreeFourBoundary = lowerStart,
          RegionFourFiveBoundary = lowerEnd
        };
      }
      
      for (int j = 1; j < curve.Length; j++)
      {
        StateVector next = curve[j];
        
        if (p < next.Rate)
        {
          StateVector prev = curve[j - 1];
          double prevRate = prev.Rate;
          double prevOffset = prev.Offset;
          double nextRate = next.Rate;
          double nextOffset = next.Offset;
          double d = (p - prevRate) / (nextRate - prevRate);
          double d2 = prevOffset + d * (nextOffset - prevOffset);
          
          // h is below this curve at p, so this curve bounds it from above; on the first curve no
          // lower neighbour exists and its own segment fills both pairs.
          if (h < d2)
          {
            if (i == 0)
            {
              lowerStart = curve[j - 1];
              lowerEnd = curve[j];
            }
            return new PhaseLimits
            {
              RegionOneTwoBoundary = curve[j - 1],
              RegionTwoThreeBoundary = curve[j],
              RegionThreeFourBoundary = lowerStart,
              RegionFourFiveBoundary = lowerEnd
            };
          }

          // h is at or above this curve, so remember it as the lower candidate and move on to the
          // next curve.
          array = curve;
          lowerStart = curve[j - 1];
          lowerEnd = curve[j];
          break;
        }
      }
    }
    // Above every curve, the last curve's segment is both pairs, as on the first curve.
    return new PhaseLimits
    {
      RegionOneTwoBoundary = lowerStart,
      RegionTwoThreeBoundary = lowerEnd,
      RegionThreeFourBoundary = lowerStart,
      RegionFourFiveBoundary = lowerEnd
    };
  }
  
  internal static void InterpolateBracket(double h, double p, ref double s, ref double v)
  {
    PhaseLimits limits = FindBracket(h, p);
    StateVector upperStart = limits.RegionOneTwoBoundary;
    StateVector upperEnd = limits.RegionTwoThreeBoundary;
    StateVector lowerStart = limits.RegionThreeFourBoundary;
    StateVector lowerEnd = limits.RegionFourFiveBoundary;
    double d = 0.0;
    
    // Equal Rates in the upper pair leave d at 0, so the start point's values are used instead of
    // dividing by zero.
    if (upperEnd.Rate != upperStart.Rate)
    {
      d = (p - upperStart.Rate) / (upperEnd.Rate - upperStart.Rate);
    }
    
    double d2 = (p - lowerStart.Rate) / (lowerEnd.Rate - lowerStart.Rate);
    
    double d3 = upperStart.Offset + d * (upperEnd.Offset - upperStart.Offset);
    double d4 = upperStart.Scale + d * (upperEnd.Scale - upperStart.Scale);
    double d5 = upperStart.Bias + d * (upperEnd.Bias - upperStart.Bias);
    double d6 = lowerStart.Offset + d2 * (lowerEnd.Offset - lowerStart.Offset);
    double d7 = lowerStart.Scale + d2 * (lowerEnd.Scale - lowerStart.Scale);
    double d8 = lowerStart.Bias + d2 * (lowerEnd.Bias - lowerStart.Bias);
    
    // num is h's position from the upper Offset (0) to the lower Offset (1). Example: upper 200,
    // lower 100 and h 150 give 0.5, so s and v land halfway between the two interpolated Scale and
    // Bias values.
    double num = (h - d3) / (d6 - d3);
    
    // When both pairs are one segment, d6 equals d3, and for h unlike d3 the division gives an
    // infinity that the clamp turns into 0 or 1.
    if (num < 0.0)
    {
      num = 0.0;
    }
    if (num > 1.0)
    {
      num = 1.0;
    }
    
    s = d4 + num * (d7 - d4);
    v = d5 + num * (d8 - d5);
  }
}
