/// <summary>
/// Supplies the constant-entropy line for the chart. The base line comes from SteamSegments for a
/// state's entropy, and the other methods walk or refine such an array by enthalpy, which they
/// treat as increasing along the array. BuildPath and FindNearest clip to an enthalpy range, Smooth
/// and Simplify insert interpolated points at fixed enthalpy steps, and Connect and Interpolate
/// rebuild the line between two states. The StateAt methods locate a point on a given array by one
/// property at the passed state's entropy, except StateAtEntropy, which returns a new empty
/// SteamState.
/// </summary>
internal sealed class EntropyLineStyle : ChartStyleBase
{
  public EntropyLineStyle() {
  }
  // Summary:
  //     Gets the binding pen
  //
  // Returns:
  //     Binding pen
  internal override System.Windows.Media.Pen GetPen() {
    // Uses the dashed pen provided by the base class.
    return DashedPen;
  }
  //
  // Summary:
  //     Gets the current cursor
  //
  // Returns:
  //     Current cursor
  internal override System.Windows.Input.Cursor GetCursor(DiagramKind kind) {
    return System.Windows.Input.Cursors.ScrollNS;
  }
  //
  // Summary:
  //     Gets the line of constant entropy through the element
  //
  // Parameters:
  //   state:
  //     A valid element
  internal override SteamState[] BuildBaseLine(SteamState state) {
    // Only the state's entropy is used; every other property of the state is ignored.
    return SteamSegments.BuildEntropySegments(state.Entropy);
  }
  //
  // Summary:
  //     Gets the array that is limited to the maximum and minimum value
  //
  // Parameters:
  //   points:
  //     Source array
  //
  // Parameters:
  //   minState:
  //     Minimum value
  //
  // Parameters:
  //   maxState:
  //     Maximum value
  //
  // Returns:
  //     Array that is limited to the maximum and minimum value
  internal override SteamState[] BuildPath(SteamState[] points, SteamState minState, SteamState maxState) {
    // The bounds are swapped when needed, so the two states may be passed in either order.
    double min = minState.Enthalpy;
    double max = maxState.Enthalpy;
    if (min > max) {
      min = maxState.Enthalpy;
      max = minState.Enthalpy;
    }
    bool started = false;
    // points must be non-empty, because points[0] is read before the loop starts.
    SteamState first = points[0];
    System.Collections.Generic.List<SteamState> result = new System.Collections.Generic.List<SteamState>();
    for (int i = 0; i < points.Length; i++) {
      // The path starts at the first point whose enthalpy exceeds min. A point is interpolated at
      // min before it unless that point is the first one, which is then used as it stands.
      if (min < points[i].Enthalpy && !started) {
        if (i > 0) {
          first = this.StateAtEnthalpy(points, points[i - 1], min);
        }
        result.Add(first);
        started = true;
      }
      if (started) {
        // Trace: with enthalpies 100, 200, 300, 400 and a range of 150 to 350, the result is 150,
        // 200, 300, 350. If no point exceeds max, every remaining point is kept and no end point
        // is added. If no point exceeds min, the result is empty.
        if (max < points[i].Enthalpy && i > 0) {
          // points[i - 1] is passed only for its entropy; the point is found in the whole array by
          // enthalpy.
          SteamState last = this.StateAtEnthalpy(points, points[i - 1], max);
          result.Add(last);
          break;
        }
        result.Add(points[i]);
      }
    }
    return result.ToArray();
  }
  //
  // Summary:
  //     Gets the item that is limited to the maximum and minimum value
  //
  // Parameters:
  //   points:
  //     Specifies the array
  //
  // Parameters:
  //   state:
  //     Item
  //
  // Returns:
  //     Item that is limited to the maximum and minimum value
  internal override SteamState FindNearest(SteamState[] points, SteamState state) {
    if (points != null && points.Length > 0) {
      // Only states outside the array's enthalpy span are snapped to an end point. A state inside
      // the span is returned unchanged, without being moved onto the line.
      if (state.Enthalpy < points[0].Enthalpy) {
        return points[0];
      } else if (state.Enthalpy > points[points.Length - 1].Enthalpy) {
        return points[points.Length - 1];
      }
    }
    return state;
  }
  //
  // Summary:
  //     Gets the smooth array
  //
  // Parameters:
  //   points:
  //     Source array
  //
  // Returns:
  //     Enhanced Array
  internal override SteamState[] Smooth(SteamState[] points) {
    // Fewer than two points give null rather than an empty array.
    if (points == null || points.Length <= 1) {
      return null;
    }
    SteamState start = points[0];
    double entropy = start.Entropy;
    System.Collections.Generic.List<SteamState> result = new System.Collections.Generic.List<SteamState>();
    SteamState current = new SteamState();
    double step = 7000.0;
    double enthalpy = start.Enthalpy;
    result.Add(start);
    // One enthalpy cursor runs across all segments. Trace: start 2,000,000 and next 2,020,000
    // produce points at 2,000,000, 2,007,000 and 2,014,000 before next is added. The first of
    // these lies at the start's own enthalpy.
    for (int i = 1; i <= points.Length - 1; i++) {
      SteamState next = points[i];
      while (enthalpy < next.Enthalpy) {
        current = SteamSegments.InterpolateEntropySegmentsByEnthalpy(points, entropy, enthalpy);
        result.Add(current);
        enthalpy += step;
      }
      result.Add(next);
    }
    return result.ToArray();
  }
  //
  // Summary:
  //     Gets the smooth array
  //
  // Parameters:
  //   points:
  //     Source array
  //
  // Returns:
  //     Enhanced Array
  internal override SteamState[] Simplify(SteamState[] points) {
    if (points == null || points.Length <= 1) {
      return null;
    }
    SteamState start = points[0];
    double entropy = start.Entropy;
    System.Collections.Generic.List<SteamState> result = new System.Collections.Generic.List<SteamState>();
    SteamState current = new SteamState();
    double step = 7000.0;
    // Lines with entropy at or below 5000 are sampled every 2000 instead of every 7000.
    if (entropy <= 5000.0) {
      step = 2000.0;
    }
    double enthalpy = start.Enthalpy;
    double[] limits;
    int limitIndex;
    int i;
    SteamState next;
    double[] volumes = new double[]{1.0, 0.1, 0.01, 0.0};
    volumes[3] = SteamConstants.ChartMinimumVolume;
    limits = volumes;
    limitIndex = 0;
    // Picks the first volume threshold that the start point is not already below. For example, a
    // start volume of 0.5 begins at threshold 0.1.
    if (start.SpecificVolume < limits[2]) {
      limitIndex = 3;
    } else if (start.SpecificVolume < limits[1]) {
      limitIndex = 2;
    } else if (start.SpecificVolume < limits[0]) {
      limitIndex = 1;
    }
    result.Add(start);
    for (i = 1; i <= points.Length - 1; i++) {
      next = points[i];
      while (enthalpy < next.Enthalpy) {
        current = SteamSegments.InterpolateEntropySegmentsByEnthalpy(points, entropy, enthalpy);
        // When an interpolated point falls below the current volume threshold, a point at exactly
        // that volume is inserted before it and the next threshold is used. This happens only for
        // entropy above 1000, and at most once per interpolated point.
        if (entropy > 1000.0 && current.SpecificVolume < limits[limitIndex]) {
          result.Add(SteamSegments.InterpolateEntropySegmentsByVolume(points, entropy, limits[limitIndex]));
          limitIndex++;
        }
        result.Add(current);
        enthalpy += step;
      }
      result.Add(next);
    }
    return result.ToArray();
  }
  //
  // Summary:
  //     Gets the smooth array
  //
  // Parameters:
  //   start:
  //     Item
  //
  // Parameters:
  //   end:
  //     Item
  //
  // Returns:
  //     Enhanced Array
  internal override SteamState[] Connect(SteamState start, SteamState end) {
    System.Collections.Generic.List<SteamState> result = new System.Collections.Generic.List<SteamState>();
    double entropy = start.Entropy;
    SteamState[] segments = SteamSegments.BuildEntropySegments(entropy);
    double step = 10000.0;
    // Only the start state's entropy is used to build the line; the end state contributes only its
    // enthalpy.
    double from = start.Enthalpy;
    double to = end.Enthalpy;
    bool reversed = false;
    // The walk always runs toward higher enthalpy, and the list is reversed at the end so the
    // result still runs from start to end.
    if (from > to) {
      from = end.Enthalpy;
      to = start.Enthalpy;
      reversed = true;
    }
    // The first point is interpolated at the starting enthalpy rather than taken from the start
    // state itself.
    SteamState first = SteamSegments.InterpolateEntropySegmentsByEnthalpy(segments, entropy, from);
    result.Add(first);
    double[] limits;
    int limitIndex;
    double lastEnthalpy, nextEnthalpy;
    SteamState current, limitState;
    int i, j;
    SteamState last;
    double[] volumes = new double[]{1.0, 0.1, 0.01, 0.0};
    volumes[3] = SteamConstants.ChartMinimumVolume;
    limits = volumes;
    limitIndex = 0;
    if (first.SpecificVolume < limits[2]) {
      limitIndex = 3;
    } else if (first.SpecificVolume < limits[1]) {
      limitIndex = 2;
    } else if (first.SpecificVolume < limits[0]) {
      limitIndex = 1;
    }
    lastEnthalpy = from;
    nextEnthalpy = from + step;
    // Steps every 10000 in enthalpy. Trace: from 2,000,000 to 2,025,000 gives points at 2,010,000
    // and 2,020,000, then the end point at 2,025,000.
    while (nextEnthalpy < to) {
      current = SteamSegments.InterpolateEntropySegmentsByEnthalpy(segments, entropy, nextEnthalpy);
      if (entropy > 1000.0 && current.SpecificVolume < limits[limitIndex]) {
        limitState = SteamSegments.InterpolateEntropySegmentsByVolume(segments, entropy, limits[limitIndex]);
        // Original line vertices lying strictly between the last added point and the volume point
        // are copied first, so the result keeps the line's own corners in enthalpy order.
        for (i = 0; i < segments.Length; i++) {
          if (lastEnthalpy < segments[i].Enthalpy && segments[i].Enthalpy < limitState.Enthalpy) {
            result.Add(segments[i]);
          }
        }
        result.Add(limitState);
        lastEnthalpy = limitState.Enthalpy;
        limitIndex++;
      }
      for (j = 0; j < segments.Length; j++) {
        if (lastEnthalpy < segments[j].Enthalpy && segments[j].Enthalpy < nextEnthalpy) {
          result.Add(segments[j]);
        }
      }
      result.Add(current);
      lastEnthalpy = current.Enthalpy;
      nextEnthalpy += step;
    }
    // Vertices after the last step and below the end enthalpy are copied before the final
    // interpolated end point.
    for (j = 0; j < segments.Length; j++) {
      if (lastEnthalpy < segments[j].Enthalpy && segments[j].Enthalpy < to) {
        result.Add(segments[j]);
      }
    }
    last = SteamSegments.InterpolateEntropySegmentsByEnthalpy(segments, entropy, to);
    result.Add(last);
    if (reversed) {
      result.Reverse();
    }
    return result.ToArray();
  }
  //
  // Summary:
  //     Gets the points of the line that lie between two items
  //
  // Parameters:
  //   start:
  //     Item
  //
  // Parameters:
  //   end:
  //     Item
  internal override SteamState[] Interpolate(SteamState start, SteamState end) {
    System.Collections.Generic.List<SteamState> result = new System.Collections.Generic.List<SteamState>();
    double entropy = start.Entropy;
    SteamState[] segments = SteamSegments.BuildEntropySegments(entropy);
    double min = start.Enthalpy;
    double max = end.Enthalpy;
    if (min > max) {
      min = end.Enthalpy;
      max = start.Enthalpy;
    }
    // Only vertices strictly between the two enthalpies are kept, so both end states are excluded.
    // The order follows the segments and is not reversed when start lies above end.
    foreach (SteamState segment in segments) {
      if (segment.Enthalpy > min && segment.Enthalpy < max) {
        result.Add(segment);
      }
    }
    return result.ToArray();
  }
  internal override SteamState GetNeighbor(SteamState state) {
    // Rebuilds the whole base line on every call, then returns the point on it at the state's own
    // enthalpy.
    return SteamSegments.InterpolateEntropySegmentsByEnthalpy(this.BuildBaseLine(state), state.Entropy, state.Enthalpy);
  }
  internal override SteamState StateAtPressure(SteamState[] points, SteamState state, double value) {
    // The passed state supplies only its entropy; the search runs over the given array.
    return SteamSegments.InterpolateEntropySegmentsByPressure(points, state.Entropy, value);
  }
  internal override SteamState StateAtTemperature(SteamState[] points, SteamState state, double value) {
    return SteamSegments.InterpolateEntropySegmentsByTemperature(points, state.Entropy, value);
  }
  internal override SteamState StateAtEnthalpy(SteamState[] points, SteamState state, double value) {
    return SteamSegments.InterpolateEntropySegmentsByEnthalpy(points, state.Entropy, value);
  }
  internal override SteamState StateAtEntropy(SteamState[] points, SteamState state, double value) {
    new ScaleUnsupportedError(MinMaxQuery.Sconst__getMinMax);
    return new SteamState();
  }
  internal override SteamState StateAtVolume(SteamState[] points, SteamState state, double value) {
    return SteamSegments.InterpolateEntropySegmentsByVolume(points, state.Entropy, value);
  }
  internal override SteamState StateAtQuality(SteamState[] points, SteamState state, double value) {
    return SteamSegments.InterpolateEntropySegmentsByQuality(points, state.Entropy, value);
  }
}
