/// <summary>
/// Builds, for one fixed value of pressure, temperature, enthalpy, entropy, specific volume or
/// quality, an ordered array of states along that isoline, and finds a state on such an array from
/// a second property. Each Build method compares its input with fixed band edges and adds the
/// points where the line enters or leaves a region. Every point goes through SetRegions, which tags
/// it with the region code below it (ValidityCode) and above it (StatusCode). The Interpolate
/// methods take such an array with the fixed value as the constant. Most clamp the query to the
/// first or last point and otherwise pass the ValidityCode of the first point at or past the query
/// to a SteamProperties factory. CreatePrimarySegment, CreateSecondarySegment and
/// CreateTertiarySegment return single boundary points keyed by RegionKind, and SteamPropertyAt
/// chains BuildEnthalpySegments with the temperature lookup.
/// </summary>
internal static class SteamSegments {
  /// <summary>
  /// Walks the isobar in rising temperature: the first point lies on the 273.15 isotherm and the
  /// last on the 2273.15 isotherm, or on 1073.15 in the top band. The interpolators rely on that
  /// order, because a point's ValidityCode names the span between it and the point before it.
  /// </summary>
  internal static SteamState[] BuildPressureSegments(double pressure) {
    System.Collections.Generic.List<SteamState> list = new System.Collections.Generic.List<SteamState>();
    // A pressure below 611.213 or above 1e8 matches no branch, so the method returns an empty
    // array.
    if (pressure >= 611.213) {
      // Up to 1.65292e7 the isobar crosses saturation directly from the region-1 side, so there
      // are five points with the codes 0→1→4→2→5→0.
      if (pressure <= 1.65292e7) {
        list.Add(SetRegions(0, 1, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 273.15)));
        // Quality 0 gives the saturated-liquid end and quality 1 on the next line gives the
        // saturated-vapor end. Together they bound the span coded 4, which the interpolators
        // select for a query between the two points' values.
        list.Add(SetRegions(1, 4, RegionFourProperties.SaturatedStateByPressureQuality(pressure, 0)));
        list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByPressureQuality(pressure, 1)));
        // The 1073.15 point closes the code-2 span and opens code 5, which runs up to the 2273.15
        // end.
        list.Add(SetRegions(2, 5, RegionTwoProperties.StateByPressureTemperature(pressure, 1073.15)));
        list.Add(SetRegions(5, 0, RegionFiveProperties.ComputeState(pressure, 2273.15)));
      } else if (pressure <= 2.2064e7) {
        list.Add(SetRegions(0, 1, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 273.15)));
        list.Add(SetRegions(1, 3, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 623.15)));
        list.Add(SetRegions(3, 4, RegionFourProperties.SaturatedStateByPressureQuality(pressure, 0)));
        list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByPressureQuality(pressure, 1)));
        // The boundary temperature at this pressure places the point on the boundary itself, so it
        // closes the second code-3 span and opens code 2.
        list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(pressure, SteamFormulas.BoundaryTemperatureFromPressure(pressure))));
        list.Add(SetRegions(2, 5, RegionTwoProperties.StateByPressureTemperature(pressure, 1073.15)));
        list.Add(SetRegions(5, 0, RegionFiveProperties.ComputeState(pressure, 2273.15)));
      } else if (pressure <= 5e7) {
        list.Add(SetRegions(0, 1, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 273.15)));
        list.Add(SetRegions(1, 3, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 623.15)));
        list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(pressure, SteamFormulas.BoundaryTemperatureFromPressure(pressure))));
        list.Add(SetRegions(2, 5, RegionTwoProperties.StateByPressureTemperature(pressure, 1073.15)));
        list.Add(SetRegions(5, 0, RegionFiveProperties.ComputeState(pressure, 2273.15)));
      } else if (pressure <= 1e8) {
        list.Add(SetRegions(0, 1, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 273.15)));
        list.Add(SetRegions(1, 3, RegionOneProperties.ComputeStateFromPressureTemperature(pressure, 623.15)));
        list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(pressure, SteamFormulas.BoundaryTemperatureFromPressure(pressure))));
        list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureTemperature(pressure, 1073.15)));
      }
    }
    // The array may be empty. Any Interpolate method that reads segments[0] then throws
    // IndexOutOfRangeException, so callers must keep the input inside the covered range.
    return list.ToArray();
  }
  /// <summary>
  /// Walks the isotherm in rising pressure from 611.213 up to 1e8, or up to 5e7 above 1073.15.
  /// Along this line enthalpy, entropy and volume fall, which is why the temperature interpolators
  /// for those properties test in descending order.
  /// </summary>
  internal static SteamState[] BuildTemperatureSegments(double temperature) {
    System.Collections.Generic.List<SteamState> list = new System.Collections.Generic.List<SteamState>();
    // A temperature below 273.15 or above 2273.15 yields an empty array.
    if (temperature >= 273.15) {
      // With pressure rising, the isotherm meets saturated vapor (quality 1) before saturated
      // liquid (quality 0). The codes therefore run 0→2→4→1→0.
      if (temperature <= 623.15) {
        list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureTemperature(611.213, temperature)));
        list.Add(SetRegions(2, 4, RegionFourProperties.SaturatedStateByTemperatureQuality(temperature, 1)));
        list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByTemperatureQuality(temperature, 0)));
        list.Add(SetRegions(1, 0, RegionOneProperties.ComputeStateFromPressureTemperature(1e8, temperature)));
      } else if (temperature <= 647.096) {
        list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureTemperature(611.213, temperature)));
        // BoundaryPressureFromTemperature gives the pressure where this isotherm meets the 3/2
        // boundary, and the region-2 evaluator is then called exactly there.
        list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(SteamFormulas.BoundaryPressureFromTemperature(temperature), temperature)));
        list.Add(SetRegions(3, 4, RegionFourProperties.SaturatedStateByTemperatureQuality(temperature, 1)));
        list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByTemperatureQuality(temperature, 0)));
        // In this band the 1e8 end lies in region 3, so RegionThreeProperties is used instead of
        // the region-1 evaluator.
        list.Add(SetRegions(3, 0, RegionThreeProperties.StateFromPressure(1e8, temperature)));
      } else if (temperature <= 863.15) {
        list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureTemperature(611.213, temperature)));
        list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(SteamFormulas.BoundaryPressureFromTemperature(temperature), temperature)));
        list.Add(SetRegions(3, 0, RegionThreeProperties.StateFromPressure(1e8, temperature)));
      } else if (temperature <= 1073.15) {
        list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureTemperature(611.213, temperature)));
        list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureTemperature(1e8, temperature)));
      } else if (temperature <= 2273.15) {
        list.Add(SetRegions(0, 5, RegionFiveProperties.ComputeState(611.213, temperature)));
        list.Add(SetRegions(5, 0, RegionFiveProperties.ComputeState(5e7, temperature)));
      }
    }
    return list.ToArray();
  }
  /// <summary>
  /// Walks the isenthalp from the 611.213 end up to 1e8, or to the 1073.15 or 2273.15 isotherm in
  /// the upper bands. Pressure and temperature rise along the array, and entropy and volume fall,
  /// which matches the test directions in the enthalpy interpolators.
  /// </summary>
  internal static SteamState[] BuildEnthalpySegments(double enthalpy) {
    System.Collections.Generic.List<SteamState> list = new System.Collections.Generic.List<SteamState>();
    // Only this lower branch checks ChartMinimumEnthalpy. The upper chain stops at
    // ChartMaximumEnthalpy, so input outside either limit returns an empty array.
    if (enthalpy < 2.6468078582925573e6) {
      if (enthalpy >= SteamConstants.ChartMinimumEnthalpy) {
        // The first two bands add the same three points: a triple-line point, the saturated-liquid
        // point and the 273.15 isotherm point. The codes are 0→4→1→0.
        if (enthalpy < 18982.7657413145) {
          // TripleLineStateByEnthalpy gives the low-pressure end for enthalpies whose 611.213
          // point is tagged with code 4 above it.
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEnthalpy(0, enthalpy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromTemperatureEnthalpy(273.15, enthalpy)));
        } else if (enthalpy < 95385.96865976701) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEnthalpy(0, enthalpy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromTemperatureEnthalpy(273.15, enthalpy)));
        } else if (enthalpy < 1.5539225033716e6) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEnthalpy(0, enthalpy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.EstimateStateFromPressureEnthalpy(1e8, enthalpy)));
        } else if (enthalpy < 1.6708578787188502e6) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEnthalpy(0, enthalpy)));
          list.Add(SetRegions(1, 3, RegionOneProperties.StateFromTemperatureEnthalpy(623.15, enthalpy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        } else if (enthalpy < 2.08754684511715e6) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEnthalpy(0, enthalpy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        } else if (enthalpy < 2.50089261745023e6) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, enthalpy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        } else if (enthalpy < 2.5635920038864403e6) {
          list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(2, 4, RegionFourProperties.SaturatedStateByQualityEnthalpyLow(1, enthalpy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, enthalpy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        } else if (enthalpy < 2.60549840696678e6) {
          list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(2, 4, RegionFourProperties.SaturatedStateByQualityEnthalpyLow(1, enthalpy)));
          list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, enthalpy)));
          // The boundary pressure is derived from the enthalpy, and the temperature is then
          // derived from that pressure. The region-2 state is computed at that (pressure,
          // temperature) pair, so the point lies on the boundary.
          double boundaryPressure = SteamFormulas.BoundaryPressureSegmentOne(enthalpy);
          double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
          list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        } else if (enthalpy < 2.6263774542816197e6) {
          list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(2, 4, RegionFourProperties.SaturatedStateByQualityEnthalpyLow(1, enthalpy)));
          list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, enthalpy)));
          double firstPressure = SteamFormulas.BoundaryPressureSegmentOne(enthalpy);
          double firstTemperature = SteamFormulas.BoundaryTemperatureFromPressure(firstPressure);
          list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(firstPressure, firstTemperature)));
          double secondPressure = SteamFormulas.BoundaryPressureSegmentTwo(enthalpy);
          double secondTemperature = SteamFormulas.BoundaryTemperatureFromPressure(secondPressure);
          list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(secondPressure, secondTemperature)));
          double thirdPressure = SteamFormulas.BoundaryPressureSegmentThree(enthalpy);
          double thirdTemperature = SteamFormulas.BoundaryTemperatureFromPressure(thirdPressure);
          list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(thirdPressure, thirdTemperature)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        } else if (enthalpy < 2.6468078582925573e6) {
          list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
          list.Add(SetRegions(2, 4, RegionFourProperties.SaturatedStateByQualityEnthalpyLow(1, enthalpy)));
          list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, enthalpy)));
          double boundaryPressure = SteamFormulas.BoundaryPressureSegmentThree(enthalpy);
          double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
          list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
        }
      }
    } else if (enthalpy < 2.8032851999999997e6) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
      list.Add(SetRegions(2, 4, RegionFourProperties.SaturatedStateByQualityEnthalpyLow(1, enthalpy)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, enthalpy)));
      double boundaryPressure = SteamFormulas.BoundaryPressureSegmentThree(enthalpy);
      double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
      list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
      list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
    } else if (enthalpy < 2.81294206060041e6) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
      double boundaryPressure = SteamFormulas.BoundaryPressureSegmentThree(enthalpy);
      double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
      list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
      list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressure(1e8, enthalpy)));
    } else if (enthalpy < 3.71518894353767e6) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureEnthalpy(1e8, enthalpy)));
    } else if (enthalpy < 3.92596040954925e6) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByTemperatureEnthalpy(1073.15, enthalpy)));
    } else if (enthalpy < 4.16066092824867e6) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEnthalpy(611.213, enthalpy)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureEnthalpy(1073.15, enthalpy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtPressureVariantA(5e7, enthalpy)));
    } else if (enthalpy < 7.36580223401565e6) {
      list.Add(SetRegions(0, 5, RegionFiveProperties.StateAtPressureVariantA(611.213, enthalpy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtPressureVariantA(5e7, enthalpy)));
    } else if (enthalpy <= SteamConstants.ChartMaximumEnthalpy) {
      list.Add(SetRegions(0, 5, RegionFiveProperties.StateAtPressureVariantA(611.213, enthalpy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantA(2273.15, enthalpy)));
    }
    return list.ToArray();
  }
  /// <summary>
  /// Walks the isentrope from the 611.213 or 273.15 end up to 1e8, or to the 5e7 or 2273.15 ends in
  /// the upper bands. Pressure, temperature and enthalpy rise along the array, and volume falls.
  /// </summary>
  internal static SteamState[] BuildEntropySegments(double entropy) {
    System.Collections.Generic.List<SteamState> list = new System.Collections.Generic.List<SteamState>();
    // As in the enthalpy builder, only the lower branch checks ChartMinimumEntropy, and the upper
    // chain stops at ChartMaximumEntropy.
    if (entropy < 5850) {
      if (entropy >= SteamConstants.ChartMinimumEntropy) {
        // Below -0.15454959192117199 the line is a single code-1 span from the 273.15 isotherm to
        // the 1e8 isobar.
        if (entropy < -0.15454959192117199) {
          list.Add(SetRegions(0, 1, RegionOneProperties.StateFromTemperatureEntropyHighPressure(273.15, entropy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.EstimateStateFromPressureEntropy(1e8, entropy)));
        } else if (entropy < 0.475161005673929) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEntropy(0, entropy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromTemperatureEntropyBounded(273.15, entropy)));
          list.Add(SetRegions(0, 1, RegionOneProperties.StateFromTemperatureEntropyHighPressure(273.15, entropy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.EstimateStateFromPressureEntropy(1e8, entropy)));
        } else if (entropy < 3397.78295470189) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEntropy(0, entropy)));
          list.Add(SetRegions(1, 0, RegionOneProperties.EstimateStateFromPressureEntropy(1e8, entropy)));
        } else if (entropy < 3778.28069482193) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityEntropy(0, entropy)));
          list.Add(SetRegions(1, 3, RegionOneProperties.StateFromTemperatureEntropy(623.15, entropy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressureEntropy(1e8, entropy)));
        } else if (entropy < 4412.02148223635) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEntropy(0, entropy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressureEntropy(1e8, entropy)));
        } else if (entropy < 5048.096828000001) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressureEntropy(1e8, entropy)));
        } else if (entropy < 5097.96902839319) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
          double firstPressure = SteamFormulas.EntropyBoundarySegmentTwo(entropy);
          double firstTemperature = SteamFormulas.BoundaryTemperatureFromPressure(firstPressure);
          // Each boundary point uses the same pattern: pressure from entropy, temperature from
          // that pressure, then the region-2 state at that pair.
          list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(firstPressure, firstTemperature)));
          double secondPressure = SteamFormulas.EntropyBoundarySegmentThree(entropy);
          double secondTemperature = SteamFormulas.BoundaryTemperatureFromPressure(secondPressure);
          list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(secondPressure, secondTemperature)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateByRegionPressureEntropy(1e8, entropy)));
        } else if (entropy < 5210.887824927329) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
          double boundaryPressure = SteamFormulas.EntropyBoundarySegmentTwo(entropy);
          double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
          list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
          list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureEntropy(1e8, entropy)));
        } else if (entropy < 5260.578706897303) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
          double firstPressure = SteamFormulas.EntropyBoundarySegmentOne(entropy);
          double firstTemperature = SteamFormulas.BoundaryTemperatureFromPressure(firstPressure);
          list.Add(SetRegions(2, 3, RegionTwoProperties.StateByPressureTemperature(firstPressure, firstTemperature)));
          double secondPressure = SteamFormulas.EntropyBoundarySegmentTwo(entropy);
          double secondTemperature = SteamFormulas.BoundaryTemperatureFromPressure(secondPressure);
          list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(secondPressure, secondTemperature)));
          list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureEntropy(1e8, entropy)));
        } else if (entropy < 5850) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
          list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
          list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureEntropy(1e8, entropy)));
        }
      }
    } else if (entropy < 6040.48367171238) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureEntropy(1e8, entropy)));
    } else if (entropy < 6522.64231228405) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByTemperatureEntropy(1073.15, entropy)));
    } else if (entropy < 8668.866265157529) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureEntropy(1073.15, entropy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtPressureVariantB(5e7, entropy)));
    } else if (entropy < 9155.75915045612) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByEntropy(611.213, entropy)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityEntropy(1, entropy)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureEntropy(1073.15, entropy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantB(2273.15, entropy)));
    } else if (entropy < 11921.0548250511) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureEntropy(611.213, entropy)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureEntropy(1073.15, entropy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantB(2273.15, entropy)));
    } else if (entropy <= SteamConstants.ChartMaximumEntropy) {
      list.Add(SetRegions(0, 5, RegionFiveProperties.StateAtPressureVariantB(611.213, entropy)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantB(2273.15, entropy)));
    }
    return list.ToArray();
  }
  /// <summary>
  /// Walks the line of constant specific volume from the 611.213 or 273.15 end upward. Pressure,
  /// temperature, enthalpy and entropy all rise along the array, so the volume interpolators test
  /// in ascending order.
  /// </summary>
  internal static SteamState[] BuildVolumeSegments(double volume) {
    System.Collections.Generic.List<SteamState> list = new System.Collections.Generic.List<SteamState>();
    if (volume < 0.0031055900621118) {
      if (volume >= SteamConstants.ChartMinimumVolume) {
        // The two smallest bands add the same two points: the 273.15 isotherm and the 1e8 isobar,
        // both code 1.
        if (volume < 0.000990861610773436) {
          list.Add(SetRegions(0, 1, RegionOneProperties.StateFromTemperatureVolume(273.15, volume)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromPressureVolume(1e8, volume)));
        } else if (volume < 0.0010000743342817) {
          list.Add(SetRegions(0, 1, RegionOneProperties.StateFromTemperatureVolume(273.15, volume)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromPressureVolume(1e8, volume)));
        } else if (volume < 0.00100020697732425) {
          // In this narrow band the line enters saturation and leaves it again at quality 0. The
          // Lower and Upper evaluators give the two crossings, producing codes 0→1→4→1→0.
          list.Add(SetRegions(0, 1, RegionOneProperties.StateFromTemperatureVolume(273.15, volume)));
          list.Add(SetRegions(1, 4, RegionFourProperties.SaturatedStateByQualityVolumeLower(0, volume)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityVolumeUpper(0, volume)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromPressureVolume(1e8, volume)));
        } else if (volume < 0.00131176002700414) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityVolume(0, volume)));
          list.Add(SetRegions(1, 0, RegionOneProperties.StateFromPressureVolume(1e8, volume)));
        } else if (volume < 0.00174006950940657) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
          list.Add(SetRegions(4, 1, RegionFourProperties.SaturatedStateByQualityVolume(0, volume)));
          list.Add(SetRegions(1, 3, RegionOneProperties.StateFromTemperatureVolume(623.15, volume)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateFromPressureVolume(1e8, volume)));
        } else if (volume < 0.00258471849590485) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityVolume(0, volume)));
          list.Add(SetRegions(3, 0, RegionThreeProperties.StateFromPressureVolume(1e8, volume)));
        } else if (volume < 0.0031055900621118) {
          list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
          list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityVolume(0, volume)));
          // BoundaryPressureFromVolume gives the 3/2 boundary pressure for this volume, and its
          // temperature is derived from that pressure, as in the other builders.
          double boundaryPressure = SteamFormulas.BoundaryPressureFromVolume(volume);
          double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
          list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
          list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureVolume(1e8, volume)));
        }
      }
    } else if (volume < 0.00433550765324878) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
      list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityVolume(1, volume)));
      double boundaryPressure = SteamFormulas.BoundaryPressureFromVolume(volume);
      double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
      list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByPressureVolume(1e8, volume)));
    } else if (volume < 0.00880093193154345) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
      list.Add(SetRegions(4, 3, RegionFourProperties.SaturatedStateByQualityVolume(1, volume)));
      double boundaryPressure = SteamFormulas.BoundaryPressureFromVolume(volume);
      double boundaryTemperature = SteamFormulas.BoundaryTemperatureFromPressure(boundaryPressure);
      list.Add(SetRegions(3, 2, RegionTwoProperties.StateByPressureTemperature(boundaryPressure, boundaryTemperature)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByTemperatureVolume(1073.15, volume)));
    } else if (volume < 0.00907413302906931) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityVolume(1, volume)));
      list.Add(SetRegions(2, 0, RegionTwoProperties.StateByTemperatureVolume(1073.15, volume)));
    } else if (volume < 0.0214633996483061) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityVolume(1, volume)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureVolume(1073.15, volume)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtPressureVariantC(5e7, volume)));
    } else if (volume < 206.139607445584) {
      list.Add(SetRegions(0, 4, RegionFourProperties.TripleLineStateByVolume(611.213, volume)));
      list.Add(SetRegions(4, 2, RegionFourProperties.SaturatedStateByQualityVolume(1, volume)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureVolume(1073.15, volume)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantC(2273.15, volume)));
    } else if (volume < 810.333014417133) {
      list.Add(SetRegions(0, 2, RegionTwoProperties.StateByPressureVolume(611.213, volume)));
      list.Add(SetRegions(2, 5, RegionTwoProperties.StateByTemperatureVolume(1073.15, volume)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantC(2273.15, volume)));
    } else if (volume <= SteamConstants.ChartMaximumVolume) {
      list.Add(SetRegions(0, 5, RegionFiveProperties.StateAtPressureVariantC(611.213, volume)));
      list.Add(SetRegions(5, 0, RegionFiveProperties.StateAtTemperatureVariantC(2273.15, volume)));
    }
    return list.ToArray();
  }
  /// <summary>
  /// Produces two points on the saturation line at the given quality: one at 611.213 and one built
  /// from the critical point. Pressure and temperature rise from the first point to the second.
  /// Only the upper bound is tested, so a quality above 1, or NaN, gives an empty array.
  /// </summary>
  internal static SteamState[] BuildQualitySegments(double quality) {
    System.Collections.Generic.List<SteamState> list = new System.Collections.Generic.List<SteamState>();
    if (quality <= 1) {
      list.Add(SetRegions(0, 4, RegionFourProperties.SaturatedStateByPressureQuality(611.213, quality)));
      // The critical-point state is given code 4 and the requested quality directly rather than
      // being computed. Its above code is 3, so this builder does not close the line with 0.
      SteamState state = new SteamState(SteamConstants.CriticalPointWater);
      state.RegionCode = 4;
      state.Quality = quality;
      list.Add(SetRegions(4, 3, state));
    }
    return list.ToArray();
  }

  /// <summary>
  /// Writes both codes into the state it is given and returns the same instance, which lets each
  /// builder wrap an evaluator call inline. The interpolators read only ValidityCode, the code of
  /// the span ending at this point.
  /// </summary>
  private static SteamState SetRegions(int below, int above, SteamState state) {
    state.ValidityCode = below;
    state.StatusCode = above;
    return state;
  }
  /// <summary>
  /// Maps a RegionKind to the single boundary point at the given enthalpy, using the same
  /// evaluators and fixed ends as BuildEnthalpySegments. Kinds not listed return null.
  /// </summary>
  internal static SteamState CreatePrimarySegment(RegionKind kind, double value) {
    if (kind == RegionKind.Hhplt) {
      return RegionOneProperties.EstimateStateFromPressureEnthalpy(1e8, value);
    }
    if (kind == RegionKind.Hvplt) {
      return RegionTwoProperties.StateByPressureEnthalpy(1e8, value);
    }
    if (kind == RegionKind.Hlplt) {
      return RegionThreeProperties.StateByRegionPressure(1e8, value);
    }
    if (kind == RegionKind.Hdplt) {
      return RegionFiveProperties.StateAtPressureVariantA(1e8, value);
    }
    if (kind == RegionKind.Hvplo) {
      return RegionTwoProperties.StateByPressureEnthalpy(611.213, value);
    }
    if (kind == RegionKind.Hlplo) {
      return RegionFourProperties.TripleLineStateByEnthalpy(611.213, value);
    }
    if (kind == RegionKind.Hdplo) {
      return RegionFiveProperties.StateAtPressureVariantA(611.213, value);
    }
    if (kind == RegionKind.Tmin1 || kind == RegionKind.Tmin2) {
      return RegionOneProperties.StateFromTemperatureEnthalpy(273.15, value);
    }
    if (kind == RegionKind.Usv) {
      return RegionOneProperties.StateFromTemperatureEnthalpy(623.15, value);
    }
    if (kind == RegionKind.Tmax1 || kind == RegionKind.Tmax2) {
      return RegionTwoProperties.StateByTemperatureEnthalpy(1073.15, value);
    }
    if (kind == RegionKind.Hpm) {
      return RegionFiveProperties.StateAtTemperatureVariantA(2273.15, value);
    }
    // Surplt1 and Surglt1 map to the same quality-0 saturation call.
    if (kind == RegionKind.Surplt1) {
      return RegionFourProperties.SaturatedStateByQualityEnthalpy(0, value);
    }
    if (kind == RegionKind.Surglt1) {
      return RegionFourProperties.SaturatedStateByQualityEnthalpy(0, value);
    }
    // Surplt2 takes the Low quality-1 evaluator, while Surglt2 and Surmlt2 take the High one. They
    // are the two crossings used in the enthalpy bands from 2.50089261745023e6 upward.
    if (kind == RegionKind.Surplt2) {
      return RegionFourProperties.SaturatedStateByQualityEnthalpyLow(1, value);
    }
    if (kind == RegionKind.Surglt2 || kind == RegionKind.Surmlt2) {
      return RegionFourProperties.SaturatedStateByQualityEnthalpyHigh(1, value);
    }
    // The boundary kinds pick a pressure segment (Surplt3 and Surglt3 take One, K2 takes Two, K3
    // and K4 take Three). The temperature is derived from that pressure, as in the builder.
    if (kind == RegionKind.Surplt3 || kind == RegionKind.Surglt3) {
      double pressure = SteamFormulas.BoundaryPressureSegmentOne(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    if (kind == RegionKind.K2) {
      double pressure = SteamFormulas.BoundaryPressureSegmentTwo(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    if (kind == RegionKind.K3 || kind == RegionKind.K4) {
      double pressure = SteamFormulas.BoundaryPressureSegmentThree(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    return null;
  }
  /// <summary>
  /// Plays the same role as CreatePrimarySegment for entropy, mirroring BuildEntropySegments. The
  /// enum kinds map to the entropy evaluators, and unmatched kinds return null.
  /// </summary>
  internal static SteamState CreateSecondarySegment(RegionKind kind, double value) {
    if (kind == RegionKind.Hhplt) {
      return RegionOneProperties.EstimateStateFromPressureEntropy(1e8, value);
    }
    if (kind == RegionKind.Hvplt) {
      return RegionTwoProperties.StateByPressureEntropy(1e8, value);
    }
    if (kind == RegionKind.Hlplt) {
      return RegionThreeProperties.StateByRegionPressureEntropy(1e8, value);
    }
    if (kind == RegionKind.Hdplt) {
      return RegionFiveProperties.StateAtPressureVariantB(1e8, value);
    }
    if (kind == RegionKind.Hvplo) {
      return RegionTwoProperties.StateByPressureEntropy(611.213, value);
    }
    if (kind == RegionKind.Hlplo) {
      return RegionFourProperties.TripleLineStateByEntropy(611.213, value);
    }
    if (kind == RegionKind.Hdplo) {
      return RegionFiveProperties.StateAtPressureVariantB(611.213, value);
    }
    if (kind == RegionKind.Tmin1 || kind == RegionKind.Tmin2) {
      return RegionOneProperties.StateFromTemperatureEntropy(273.15, value);
    }
    if (kind == RegionKind.Usv) {
      return RegionOneProperties.StateFromTemperatureEntropy(623.15, value);
    }
    if (kind == RegionKind.Tmax1 || kind == RegionKind.Tmax2) {
      return RegionTwoProperties.StateByTemperatureEntropy(1073.15, value);
    }
    if (kind == RegionKind.Hpm) {
      return RegionFiveProperties.StateAtTemperatureVariantB(2273.15, value);
    }
    // Surplt1 and Surglt1 both resolve to quality 0, while all three of the Surplt2, Surglt2 and
    // Surmlt2 kinds resolve to quality 1.
    if (kind == RegionKind.Surplt1) {
      return RegionFourProperties.SaturatedStateByQualityEntropy(0, value);
    }
    if (kind == RegionKind.Surglt1) {
      return RegionFourProperties.SaturatedStateByQualityEntropy(0, value);
    }
    if (kind == RegionKind.Surplt2 || kind == RegionKind.Surglt2) {
      return RegionFourProperties.SaturatedStateByQualityEntropy(1, value);
    }
    if (kind == RegionKind.Surmlt2) {
      return RegionFourProperties.SaturatedStateByQualityEntropy(1, value);
    }
    // The entropy boundary segments are assigned differently from the enthalpy ones: Surplt3 takes
    // One, Surglt3, K2 and K3 take Two, and K4 takes Three.
    if (kind == RegionKind.Surplt3) {
      double pressure = SteamFormulas.EntropyBoundarySegmentOne(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    if (kind == RegionKind.Surglt3 || kind == RegionKind.K2 || kind == RegionKind.K3) {
      double pressure = SteamFormulas.EntropyBoundarySegmentTwo(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    if (kind == RegionKind.K4) {
      double pressure = SteamFormulas.EntropyBoundarySegmentThree(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    return null;
  }
  /// <summary>
  /// This is the volume counterpart. All boundary kinds share BoundaryPressureFromVolume, and
  /// unmatched kinds return null.
  /// </summary>
  internal static SteamState CreateTertiarySegment(RegionKind kind, double value) {
    if (kind == RegionKind.Hhplt) {
      return RegionOneProperties.StateFromPressureVolume(1e8, value);
    }
    if (kind == RegionKind.Hvplt) {
      return RegionTwoProperties.StateByPressureVolume(1e8, value);
    }
    if (kind == RegionKind.Hlplt) {
      return RegionThreeProperties.StateFromPressureVolume(1e8, value);
    }
    if (kind == RegionKind.Hdplt) {
      return RegionFiveProperties.StateAtPressureVariantC(1e8, value);
    }
    if (kind == RegionKind.Hvplo) {
      return RegionTwoProperties.StateByPressureVolume(611.213, value);
    }
    if (kind == RegionKind.Hlplo) {
      return RegionFourProperties.TripleLineStateByVolume(611.213, value);
    }
    if (kind == RegionKind.Hdplo) {
      return RegionFiveProperties.StateAtPressureVariantC(611.213, value);
    }
    if (kind == RegionKind.Tmin1 || kind == RegionKind.Tmin2) {
      return RegionOneProperties.StateFromTemperatureVolume(273.15, value);
    }
    if (kind == RegionKind.Usv) {
      return RegionOneProperties.StateFromTemperatureVolume(623.15, value);
    }
    if (kind == RegionKind.Tmax1 || kind == RegionKind.Tmax2) {
      return RegionTwoProperties.StateByTemperatureVolume(1073.15, value);
    }
    if (kind == RegionKind.Hpm) {
      return RegionFiveProperties.StateAtTemperatureVariantC(2273.15, value);
    }
    // Surplt1 and Surglt1 share the quality-0 volume call, matching how the other two kind tables
    // treat them.
    if (kind == RegionKind.Surplt1) {
      return RegionFourProperties.SaturatedStateByQualityVolume(0, value);
    }
    if (kind == RegionKind.Surglt1) {
      return RegionFourProperties.SaturatedStateByQualityVolume(0, value);
    }
    if (kind == RegionKind.Surplt2 || kind == RegionKind.Surglt2 || kind == RegionKind.Surmlt2) {
      return RegionFourProperties.SaturatedStateByQualityVolume(1, value);
    }
    if (kind == RegionKind.Surplt3 || kind == RegionKind.Surglt3 || kind == RegionKind.K2 || kind == RegionKind.K3 || kind == RegionKind.K4) {
      double pressure = SteamFormulas.BoundaryPressureFromVolume(value);
      double temperature = SteamFormulas.BoundaryTemperatureFromPressure(pressure);
      return RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
    }
    return null;
  }
  /// <summary>
  /// Expects an isobar array in rising temperature with at least one point, where constant is the
  /// pressure and value the temperature. Values outside the array return its end points unchanged.
  /// Otherwise the first point whose temperature is at or above the value supplies the region code.
  /// For a five-point array at 1e7 and a value between the 273.15 point and the saturated-liquid
  /// point, index 1 matches and code 1 is used.
  /// </summary>
  internal static SteamState InterpolatePressureSegmentsByTemperature(SteamState[] segments, double constant, double value) {
    int count = segments.Length; /* 判断是哪一个区域 */
    // An empty array, such as one returned for an out-of-range pressure, throws here on
    // segments[0].
    if (value < segments[0].Temperature) {
      return segments[0];
    }
    if (value > segments[count - 1].Temperature) {
      return segments[count - 1];
    }
    // The scan starts at 1 because a point's ValidityCode describes the span ending at it. A value
    // equal to segments[0] therefore takes the code of the span after the first point.
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Temperature) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureTemp(region, constant, value);
      }
    }
    // This is reached when value is NaN, since every comparison is false, or when a one-point
    // array holds exactly the value.
    return null;
  }
  /// <summary>
  /// This is the same scheme as InterpolatePressureSegmentsByTemperature, matched on Enthalpy in
  /// ascending order, and it computes from the constant and the value.
  /// </summary>
  internal static SteamState InterpolatePressureSegmentsByEnthalpy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Enthalpy) {
      return segments[0];
    }
    if (value > segments[count - 1].Enthalpy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      // On an isobar the two saturation points differ in enthalpy. A value between them stops at
      // the quality-1 point, whose ValidityCode is 4, so CreateStateByPressureEnthalpy is asked
      // for region 4.
      if (value <= segments[i].Enthalpy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureEnthalpy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// Follows the same ascending scheme matched on Entropy, with pressure as the constant passed
  /// first and the entropy value second.
  /// </summary>
  internal static SteamState InterpolatePressureSegmentsByEntropy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Entropy) {
      return segments[0];
    }
    if (value > segments[count - 1].Entropy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Entropy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureEntropy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// Follows the same ascending scheme matched on SpecificVolume, which rises with temperature
  /// along an isobar. The pressure goes first to CreateStateByPressureVolume.
  /// </summary>
  internal static SteamState InterpolatePressureSegmentsByVolume(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].SpecificVolume) {
      return segments[0];
    }
    if (value > segments[count - 1].SpecificVolume) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].SpecificVolume) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureVolume(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// The segments are ignored, so even an empty array works here. The pressure and quality go
  /// straight to CreateSaturationPoint.
  /// </summary>
  internal static SteamState InterpolatePressureSegmentsByQuality(SteamState[] segments, double constant, double value) {
    return SteamProperties.CreateSaturationPoint(constant, value);
  }
  /// <summary>
  /// Here the value is the pressure and the constant is the temperature, so the arguments go to
  /// CreateStateByPressureTemp in the opposite order from InterpolatePressureSegmentsByTemperature.
  /// </summary>
  internal static SteamState InterpolateTemperatureSegmentsByPressure(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Pressure) {
      return segments[0];
    }
    if (value > segments[count - 1].Pressure) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      // On an isotherm pressure rises along the array, so this is the ascending test. The
      // ValidityCode of the matched point selects among spans such as the 0→2→4→1→0 sequence of
      // the lower temperature band.
      if (value <= segments[i].Pressure) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureTemp(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Isotherm arrays fall in enthalpy as pressure rises, so the tests are reversed. A value above
  /// the first point's enthalpy returns the first point, and one below the last returns the last.
  /// Otherwise the first point at or below the value supplies the code. With enthalpies
  /// e0&gt;e1&gt;e2&gt;e3 and a value between e2 and e1, index 2 matches.
  /// </summary>
  internal static SteamState InterpolateTemperatureSegmentsByEnthalpy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value > segments[0].Enthalpy) {
      return segments[0];
    }
    if (value < segments[count - 1].Enthalpy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value >= segments[i].Enthalpy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByTemperatureEnthalpy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// This is descending like InterpolateTemperatureSegmentsByEnthalpy, matched on Entropy.
  /// </summary>
  internal static SteamState InterpolateTemperatureSegmentsByEntropy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value > segments[0].Entropy) {
      return segments[0];
    }
    if (value < segments[count - 1].Entropy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      // A value exactly equal to a point's entropy stops at that point and takes its ValidityCode,
      // the code of the span ending there.
      if (value >= segments[i].Entropy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByTemperatureEntropy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// Specific volume also falls as pressure rises along an isotherm, so this uses the descending
  /// test. The temperature constant goes first to CreateStateByTemperatureVolume.
  /// </summary>
  internal static SteamState InterpolateTemperatureSegmentsByVolume(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value > segments[0].SpecificVolume) {
      return segments[0];
    }
    if (value < segments[count - 1].SpecificVolume) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value >= segments[i].SpecificVolume) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByTemperatureVolume(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// The segments are not read. CreateSaturationPointAlt receives the temperature first and the
  /// quality second.
  /// </summary>
  internal static SteamState InterpolateTemperatureSegmentsByQuality(SteamState[] segments, double constant, double value) {
    return SteamProperties.CreateSaturationPointAlt(constant, value);
  }
  /// <summary>
  /// The value is the pressure and the constant goes second, in the opposite order from
  /// InterpolatePressureSegmentsByEnthalpy.
  /// </summary>
  internal static SteamState InterpolateEnthalpySegmentsByPressure(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Pressure) {
      return segments[0];
    }
    if (value > segments[count - 1].Pressure) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      // Pressure rises along the isenthalp, so this is the ascending test. For a value between the
      // 611.213 end and the first saturation point, index 1 matches and that point's code is used.
      if (value <= segments[i].Pressure) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureEnthalpy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Temperature rises along an isenthalp, so the tests are ascending. The temperature value goes
  /// first to CreateStateByTemperatureEnthalpy and the enthalpy constant second, matching the order
  /// used by InterpolateTemperatureSegmentsByEnthalpy.
  /// </summary>
  internal static SteamState InterpolateEnthalpySegmentsByTemperature(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Temperature) {
      return segments[0];
    }
    if (value > segments[count - 1].Temperature) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Temperature) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByTemperatureEnthalpy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Entropy falls along the isenthalp, so the tests are descending. The enthalpy constant goes
  /// first to CreateStateByEnthalpyEntropy and the entropy value second.
  /// </summary>
  internal static SteamState InterpolateEnthalpySegmentsByEntropy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value > segments[0].Entropy) {
      return segments[0];
    }
    if (value < segments[count - 1].Entropy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value >= segments[i].Entropy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByEnthalpyEntropy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// Specific volume falls along the isenthalp, so the tests are descending. The volume value goes
  /// first to CreateStateByVolumeEnthalpy.
  /// </summary>
  internal static SteamState InterpolateEnthalpySegmentsByVolume(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value > segments[0].SpecificVolume) {
      return segments[0];
    }
    if (value < segments[count - 1].SpecificVolume) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value >= segments[i].SpecificVolume) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByVolumeEnthalpy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// The segments are not read. The quality value goes first and the enthalpy constant second, the
  /// same order InterpolateQualitySegmentsByEnthalpy uses.
  /// </summary>
  internal static SteamState InterpolateEnthalpySegmentsByQuality(SteamState[] segments, double constant, double value) {
    return SteamProperties.CreateMixtureByQuality(value, constant);
  }
  /// <summary>
  /// Pressure rises along the isentrope, so the tests are ascending. The pressure value goes first
  /// to CreateStateByPressureEntropy and the entropy constant second.
  /// </summary>
  internal static SteamState InterpolateEntropySegmentsByPressure(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Pressure) {
      return segments[0];
    }
    if (value > segments[count - 1].Pressure) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Pressure) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureEntropy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Temperature rises along the isentrope. The temperature value goes first to
  /// CreateStateByTemperatureEntropy.
  /// </summary>
  internal static SteamState InterpolateEntropySegmentsByTemperature(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Temperature) {
      return segments[0];
    }
    if (value > segments[count - 1].Temperature) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Temperature) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByTemperatureEntropy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Enthalpy rises along the isentrope. The enthalpy value goes first to
  /// CreateStateByEnthalpyEntropy, the same order as InterpolateEnthalpySegmentsByEntropy.
  /// </summary>
  internal static SteamState InterpolateEntropySegmentsByEnthalpy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Enthalpy) {
      return segments[0];
    }
    if (value > segments[count - 1].Enthalpy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Enthalpy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByEnthalpyEntropy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Specific volume falls along the isentrope, so the tests are descending. The volume value goes
  /// first to CreateStateByVolumeEntropy.
  /// </summary>
  internal static SteamState InterpolateEntropySegmentsByVolume(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value > segments[0].SpecificVolume) {
      return segments[0];
    }
    if (value < segments[count - 1].SpecificVolume) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value >= segments[i].SpecificVolume) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByVolumeEntropy(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// The segments are not read. The quality value and the entropy constant go to
  /// CreateMixtureByQualityAlt in that order.
  /// </summary>
  internal static SteamState InterpolateEntropySegmentsByQuality(SteamState[] segments, double constant, double value) {
    return SteamProperties.CreateMixtureByQualityAlt(value, constant);
  }
  /// <summary>
  /// This is ascending on Pressure. The value goes first, in the opposite order from
  /// InterpolatePressureSegmentsByVolume.
  /// </summary>
  internal static SteamState InterpolateVolumeSegmentsByPressure(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Pressure) {
      return segments[0];
    }
    if (value > segments[count - 1].Pressure) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Pressure) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByPressureVolume(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// Temperature rises along a line of constant volume. The temperature value goes first to
  /// CreateStateByTemperatureVolume, the same order InterpolateTemperatureSegmentsByVolume uses.
  /// </summary>
  internal static SteamState InterpolateVolumeSegmentsByTemperature(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Temperature) {
      return segments[0];
    }
    if (value > segments[count - 1].Temperature) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Temperature) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByTemperatureVolume(region, value, constant);
      }
    }
    return null;
  }
  /// <summary>
  /// The constant goes first here, in the opposite order from InterpolateEnthalpySegmentsByVolume,
  /// although both call CreateStateByVolumeEnthalpy.
  /// </summary>
  internal static SteamState InterpolateVolumeSegmentsByEnthalpy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Enthalpy) {
      return segments[0];
    }
    if (value > segments[count - 1].Enthalpy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Enthalpy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByVolumeEnthalpy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// Entropy rises along a line of constant volume. The volume constant goes first to
  /// CreateStateByVolumeEntropy, the same order InterpolateEntropySegmentsByVolume uses.
  /// </summary>
  internal static SteamState InterpolateVolumeSegmentsByEntropy(SteamState[] segments, double constant, double value) {
    int count = segments.Length;
    if (value < segments[0].Entropy) {
      return segments[0];
    }
    if (value > segments[count - 1].Entropy) {
      return segments[count - 1];
    }
    for (int i = 1; i < count; i++) {
      if (value <= segments[i].Entropy) {
        int region = segments[i].ValidityCode;
        return SteamProperties.CreateStateByVolumeEntropy(region, constant, value);
      }
    }
    return null;
  }
  /// <summary>
  /// The segments are not read. The quality value and the volume constant go to
  /// CreateMixtureByQualityB in that order.
  /// </summary>
  internal static SteamState InterpolateVolumeSegmentsByQuality(SteamState[] segments, double constant, double value) {
    return SteamProperties.CreateMixtureByQualityB(value, constant);
  }
  /// <summary>
  /// Expects exactly the two-point array from BuildQualitySegments. Any other length, including the
  /// empty array for a quality above 1, returns null instead of throwing. Pressures between the
  /// 611.213 point and the critical point go to CreateSaturationPoint with the pressure first.
  /// </summary>
  internal static SteamState InterpolateQualitySegmentsByPressure(SteamState[] segments, double constant, double value) {
    if (segments.Length != 2) {
      return null;
    }
    if (value < segments[0].Pressure) {
      return segments[0];
    }
    if (value > segments[1].Pressure) {
      return segments[1];
    }
    return SteamProperties.CreateSaturationPoint(value, constant);
  }
  /// <summary>
  /// Uses the same two-point check and clamping as the pressure case, on the temperatures of the
  /// two points. The temperature value goes first to CreateSaturationPointAlt.
  /// </summary>
  internal static SteamState InterpolateQualitySegmentsByTemperature(SteamState[] segments, double constant, double value) {
    if (segments.Length != 2) {
      return null;
    }
    if (value < segments[0].Temperature) {
      return segments[0];
    }
    if (value > segments[1].Temperature) {
      return segments[1];
    }
    return SteamProperties.CreateSaturationPointAlt(value, constant);
  }
  /// <summary>
  /// Only the array length is checked. The enthalpy is not clamped against the two points, so the
  /// quality constant and the raw enthalpy go straight to CreateMixtureByQuality.
  /// </summary>
  internal static SteamState InterpolateQualitySegmentsByEnthalpy(SteamState[] segments, double constant, double value) {
    if (segments.Length != 2) {
      return null;
    }
    return SteamProperties.CreateMixtureByQuality(constant, value);
  }
  /// <summary>
  /// As in the enthalpy case, only the length is checked. The quality and entropy go to
  /// CreateMixtureByQualityAlt unclamped.
  /// </summary>
  internal static SteamState InterpolateQualitySegmentsByEntropy(SteamState[] segments, double constant, double value) {
    if (segments.Length != 2) {
      return null;
    }
    return SteamProperties.CreateMixtureByQualityAlt(constant, value);
  }
  /// <summary>
  /// Specific volume falls from the 611.213 point to the critical point, so the tests are
  /// descending. A value above the first point's volume returns that point, and one below the
  /// second's volume returns the critical-point state.
  /// </summary>
  internal static SteamState InterpolateQualitySegmentsByVolume(SteamState[] segments, double constant, double value) {
    if (segments.Length != 2) {
      return null;
    }
    if (value > segments[0].SpecificVolume) {
      return segments[0];
    }
    if (value < segments[1].SpecificVolume) {
      return segments[1];
    }
    return SteamProperties.CreateMixtureByQualityB(constant, value);
  }
  /// <summary>
  /// Finds the state with the given temperature on the isenthalp through the given enthalpy. The
  /// enthalpy is passed through ClampBetween with the chart's enthalpy limits first, because
  /// BuildEnthalpySegments returns an empty array outside them and the interpolation would then
  /// fail on segments[0].
  /// </summary>
  internal static SteamState SteamPropertyAt(double temperature, double enthalpy) {
    enthalpy = SteamConstants.ClampBetween(enthalpy, SteamConstants.ChartMinimumEnthalpy, SteamConstants.ChartMaximumEnthalpy);
    // The clamped enthalpy serves both as the line to build and as the constant for the lookup. A
    // temperature outside the built line returns that line's end point.
    SteamState[] segments = BuildEnthalpySegments(enthalpy);
    return InterpolateEnthalpySegmentsByTemperature(segments, enthalpy, temperature);
  }
}
