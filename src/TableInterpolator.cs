/// <summary>
/// Computes s and v at a point (h, p) from two families of curves, BucketTable.BucketGrid and
/// SlotTables.Tables. InterpolateOnCurve gives one curve's Offset, Magnitude and Scale at h.
/// FindStartPoint and FindEndPoint give the same along the line joining successive curves' first or
/// last points, plus a curve index to search from. InterpolateByHeight chooses a band of h from
/// fixed curves' Coefficients and seeds lower and upper points. It steps curve by curve until they
/// bracket p in Offset, then blends Magnitude into s and Scale into v. InterpolateOuter skips the
/// bands and joins the two families at their adjoining curves.
/// </summary>
internal static class TableInterpolator
{
  /// <summary>
  /// The bands are tested in order, so each takes only the h values no earlier band caught; an h
  /// below every threshold leaves s and v unchanged.
  /// </summary>
  internal static void InterpolateByHeight(double h, double p, ref double s, ref double v)
  {
    StateVector lower = null;
    StateVector upper = null;
    
    // In the first band, the point on curve 0 is the default lower point and the end-line point is
    // the default upper point.
    if (h >= BucketTable.BucketGrid[0][0].Coefficient)
    {
      lower = InterpolateOnCurve(BucketTable.BucketGrid[0], h);
      
      int y = 0;
      // y comes back as the curve just before the end line crosses h, and the search walks down
      // from there.
      upper = FindEndPoint(BucketTable.BucketGrid, h, ref y);
      
      // Walking down, the first curve whose Offset at h is at or below p becomes lower, and every
      // curve passed becomes upper. Curve 0 is not visited because its point is already the
      // default lower point.
      for (int n = y; n > 0; n--)
      {
        StateVector[] curve = BucketTable.BucketGrid[n];
        StateVector point = InterpolateOnCurve(curve, h);
        
        if (p >= point.Offset)
        {
          lower = point;
          break;
        }
        upper = point;
      }
      
      // fraction is p's position between the two Offsets, clamped so a p outside them takes the
      // nearer point's values. Example: lower Offset 2, upper Offset 6 and p 3 give 0.25, so s is
      // a quarter of the way from lower.Magnitude to upper.Magnitude.
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
    else if (h >= BucketTable.BucketGrid[10][0].Coefficient)
    {
      // In the middle bands, the end-line point is the default upper point and the start-line
      // point the default lower point. The search walks up from the first curve whose start lies
      // below h.
      int i = 0;
      upper = FindEndPoint(BucketTable.BucketGrid, h, ref i);
      
      int i2 = 0;
      lower = FindStartPoint(BucketTable.BucketGrid, h, ref i2);
      
      // Walking up, the first curve whose Offset at h is at least p becomes upper, and every curve
      // passed becomes lower.
      for (int j = i2; j < BucketTable.BucketGrid.Length; j++)
      {
        StateVector[] curve = BucketTable.BucketGrid[j];
        StateVector point = InterpolateOnCurve(curve, h);
        
        if (p <= point.Offset)
        {
          upper = point;
          break;
        }
        lower = point;
      }
      
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
    else if (h >= BucketTable.BucketGrid[26][0].Coefficient)
    {
      // This repeats the search above, for the band bounded by BucketGrid[26]'s first point.
      int n2 = 0;
      upper = FindEndPoint(BucketTable.BucketGrid, h, ref n2);
      
      int n3 = 0;
      lower = FindStartPoint(BucketTable.BucketGrid, h, ref n3);
      
      for (int j2 = n3; j2 < BucketTable.BucketGrid.Length; j2++)
      {
        StateVector[] curve = BucketTable.BucketGrid[j2];
        StateVector point = InterpolateOnCurve(curve, h);
        
        if (p <= point.Offset)
        {
          upper = point;
          break;
        }
        lower = point;
      }
      
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
    else if (h >= BucketTable.BucketGrid[39][BucketTable.BucketGrid[39].Length - 1].Coefficient)
    {
      // The same search again, for the band bounded by the last point of BucketGrid[39].
      int index = 0;
      upper = FindEndPoint(BucketTable.BucketGrid, h, ref index);
      
      int i3 = 0;
      lower = FindStartPoint(BucketTable.BucketGrid, h, ref i3);
      
      for (int k = i3; k < BucketTable.BucketGrid.Length; k++)
      {
        StateVector[] curve = BucketTable.BucketGrid[k];
        StateVector point = InterpolateOnCurve(curve, h);
        
        if (p <= point.Offset)
        {
          upper = point;
          break;
        }
        lower = point;
      }
      
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
    else if (h >= SlotTables.Tables[0][0].Coefficient)
    {
      // The point on BucketGrid[39] at h splits the search. A p at or below its Offset is searched
      // upward in BucketGrid, and a higher p downward in SlotTables.Tables. The split point is the
      // default on its own side.
      StateVector boundary = InterpolateOnCurve(BucketTable.BucketGrid[39], h);
      
      if (p <= boundary.Offset)
      {
        upper = boundary;
        
        int i4 = 0;
        lower = FindStartPoint(BucketTable.BucketGrid, h, ref i4);
        
        for (int l = i4; l < BucketTable.BucketGrid.Length; l++)
        {
          StateVector[] curve = BucketTable.BucketGrid[l];
          StateVector point = InterpolateOnCurve(curve, h);
          
          if (p <= point.Offset)
          {
            upper = point;
            break;
          }
          lower = point;
        }
      }
      else
      {
        lower = boundary;
        
        int j3 = 0;
        upper = FindEndPoint(SlotTables.Tables, h, ref j3);
        
        // This walks down as in the first band, but over SlotTables.Tables, starting from its end
        // line.
        for (int n4 = j3; n4 > 0; n4--)
        {
          StateVector[] curve = SlotTables.Tables[n4];
          StateVector point = InterpolateOnCurve(curve, h);
          
          if (p >= point.Offset)
          {
            lower = point;
            break;
          }
          upper = point;
        }
      }
      
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
    else if (h >= SlotTables.Tables[20][SlotTables.Tables[20].Length - 1].Coefficient)
    {
      // Within SlotTables.Tables this is the same upward search as the middle BucketGrid bands.
      int j4 = 0;
      upper = FindEndPoint(SlotTables.Tables, h, ref j4);
      
      int k2 = 0;
      lower = FindStartPoint(SlotTables.Tables, h, ref k2);
      for (int n5 = k2; n5 < SlotTables.Tables.Length; n5++)
      {
        StateVector[] curve = SlotTables.Tables[n5];
        StateVector point = InterpolateOnCurve(curve, h);
        
        if (p <= point.Offset)
        {
          upper = point;
          break;
        }
        lower = point;
      }
      
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
    else if (h >= SlotTables.Tables[20][0].Coefficient)
    {
      // In the last band, the point on Tables[20] at h replaces the end line as the default upper
      // point.
      upper = InterpolateOnCurve(SlotTables.Tables[20], h);
      
      int l2 = 0;
      lower = FindStartPoint(SlotTables.Tables, h, ref l2);
      for (int n6 = l2; n6 < SlotTables.Tables.Length; n6++)
      {
        StateVector[] curve = SlotTables.Tables[n6];
        StateVector point = InterpolateOnCurve(curve, h);
        
        if (p <= point.Offset)
        {
          upper = point;
          break;
        }
        lower = point;
      }
      
      double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
      if (fraction < 0.0)
      {
        fraction = 0.0;
      }
      else if (fraction > 1.0)
      {
        fraction = 1.0;
      }
      s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
      v = lower.Scale + fraction * (upper.Scale - lower.Scale);
    }
  }
  /// <summary>
  /// A p at or below the last BucketGrid curve's Offset at h is searched in BucketGrid, and a p at
  /// or above the first SlotTables curve's Offset is searched there. A p between the two is blended
  /// directly across that gap.
  /// </summary>
  internal static void InterpolateOuter(double h, double p, ref double s, ref double v)
  {
    int i = BucketTable.BucketGrid.Length - 1;
    StateVector[] lastCurve = BucketTable.BucketGrid[i];
    StateVector lower = InterpolateOnCurve(lastCurve, h);
    
    if (p <= lower.Offset)
    {
      InterpolateAcrossCurves(BucketTable.BucketGrid, h, p, ref s, ref v);
      return;
    }
    
    int j = 0;
    StateVector[] firstCurve = SlotTables.Tables[j];
    StateVector upper = InterpolateOnCurve(firstCurve, h);
    
    if (p >= upper.Offset)
    {
      InterpolateAcrossCurves(SlotTables.Tables, h, p, ref s, ref v);
      return;
    }
    
    double fraction = (p - lower.Offset) / (upper.Offset - lower.Offset);
    if (fraction < 0.0)
    {
      fraction = 0.0;
    }
    else if (fraction > 1.0)
    {
      fraction = 1.0;
    }
    s = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude);
    v = lower.Scale + fraction * (upper.Scale - lower.Scale);
  }
  
  /// <summary>
  /// Takes each curve's point at value in order. The first curve whose Offset reaches vtop is
  /// paired with the curve before it, and r and t blend their Magnitude and Scale.
  /// </summary>
  private static void InterpolateAcrossCurves(StateVector[][] img, double value, double vtop, ref double r, ref double t)
  {
    StateVector previous = null;
    StateVector first = null;
    StateVector second = null;
    
    int num = img.Length;
    double d = 0.0;
    
    for (int i = 0; i < num; i++)
    {
      StateVector[] curve = img[i];
      StateVector point = InterpolateOnCurve(curve, value);
      
      // When vtop is above the last curve's Offset, that last point alone is used; this test runs
      // before the bracketing test.
      if (i == num - 1 && vtop > point.Offset)
      {
        first = point;
        second = point;
        d = 0.0;
        break;
      }
      
      if (vtop <= point.Offset)
      {
        if (i == 0)
        {
          first = point;
          second = point;
          d = 0.0;
          break;
        }
        
        first = point;
        second = previous;
        // d runs from the current point (0) toward the previous one (1). Example: previous Offset
        // 4, current 8 and vtop 5 give d = 0.75, three quarters of the way to the previous point.
        d = (vtop - first.Offset) / (second.Offset - first.Offset);
        
        if (d < 0.0)
        {
          d = 0.0;
          break;
        }
        if (d > 1.0)
        {
          d = 1.0;
          break;
        }
        break;
      }
      else
      {
        previous = point;
      }
    }
    
    r = first.Magnitude + d * (second.Magnitude - first.Magnitude);
    t = first.Scale + d * (second.Scale - first.Scale);
  }
  
  /// <summary>
  /// Returns the nearer endpoint when mu is outside the curve's Coefficient range. Otherwise it
  /// returns a new point at Coefficient mu, with Offset, Magnitude and Scale interpolated linearly.
  /// Example: neighbours at Coefficients 10 and 20 with Offsets 1 and 3 give Offset 2 at mu 15.
  /// </summary>
  private static StateVector InterpolateOnCurve(StateVector[] curve, double mu)
  {
    if (mu <= curve[0].Coefficient)
    {
      return curve[0];
    }
    
    double num = curve[curve.Length - 1].Coefficient;
    
    if (mu >= num)
    {
      return curve[curve.Length - 1];
    }
    
    for (int i = 1; i < curve.Length; i++)
    {
      StateVector next = curve[i];
      double nextCoefficient = next.Coefficient;
      
      if (mu <= nextCoefficient)
      {
        StateVector prev = curve[i - 1];
        double prevCoefficient = prev.Coefficient;
        double prevOffset = prev.Offset;
        double prevMagnitude = prev.Magnitude;
        double prevScale = prev.Scale;
        double upperCoefficient = next.Coefficient;
        double nextOffset = next.Offset;
        double nextMagnitude = next.Magnitude;
        double nextScale = next.Scale;
        double d = (mu - prevCoefficient) / (upperCoefficient - prevCoefficient);
        
        return new StateVector
        {
          Coefficient = mu,
          Offset = prevOffset + d * (nextOffset - prevOffset),
          Magnitude = prevMagnitude + d * (nextMagnitude - prevMagnitude),
          Scale = prevScale + d * (nextScale - prevScale)
        };
      }
    }
    // Reached only when every comparison fails, as with a NaN mu.
    return null;
  }
  
  /// <summary>
  /// Finds the first curve whose last Coefficient is below value and interpolates between the
  /// previous curve's last point and this one's. index is set to the previous curve. Example: ends
  /// at 50 and 30 with value 40 give d = 0.5. Returns null if no curve ends below value.
  /// </summary>
  private static StateVector FindEndPoint(StateVector[][] img, double value, ref int index)
  {
    StateVector result = null;
    
    for (int i = 0; i < img.Length; i++)
    {
      StateVector[] curve = img[i];
      StateVector end = curve[curve.Length - 1];
      
      if (value > curve[curve.Length - 1].Coefficient)
      {
        double d = (value - result.Coefficient) / (end.Coefficient - result.Coefficient);
        index = i - 1;
        
        return new StateVector
        {
          Coefficient = value,
          Offset = result.Offset + d * (end.Offset - result.Offset),
          Magnitude = result.Magnitude + d * (end.Magnitude - result.Magnitude),
          Scale = result.Scale + d * (end.Scale - result.Scale)
        };
      }
      
      result = end;
    }
    return null;
  }
  
  /// <summary>
  /// Works like FindEndPoint over curves' first points, but index is the curve whose first
  /// Coefficient is below value, which is where the upward searches begin.
  /// </summary>
  private static StateVector FindStartPoint(StateVector[][] img, double value, ref int index)
  {
    StateVector result = null;
    
    for (int i = 0; i < img.Length; i++)
    {
      StateVector[] curve = img[i];
      StateVector start = curve[0];
      
      if (value > curve[0].Coefficient)
      {
        double d = (value - result.Coefficient) / (start.Coefficient - result.Coefficient);
        index = i;
        
        return new StateVector
        {
          Coefficient = value,
          Offset = result.Offset + d * (start.Offset - result.Offset),
          Magnitude = result.Magnitude + d * (start.Magnitude - result.Magnitude),
          Scale = result.Scale + d * (start.Scale - result.Scale)
        };
      }
      
      result = start;
    }
    return null;
  }
}
