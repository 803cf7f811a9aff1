/// <summary>
/// Builds, for one value of pressure, temperature, enthalpy, entropy or volume, an ordered array of
/// Segment objects, and joins two such arrays for paired inputs. Each builder compares the value
/// against fixed thresholds to choose a band, then calls a Find helper once per entry with a fixed
/// (index, group) pair and an array of SegmentTable candidates. The helper asks StateInterpolator
/// for a state at the value on each candidate in turn, stamps the pair onto the first non-null
/// StateVector, and wraps it with its table. Values outside every band give an empty array. The
/// Combine methods append the second builder's result after the first's.
/// </summary>
internal sealed class Segment
{
    /// <summary>
    /// The StateVector returned by StateInterpolator for the chosen table, with Index and Group
    /// already overwritten by the Find helper that built this Segment.
    /// </summary>
    internal StateVector Span;
    /// <summary>
    /// The table from the candidate array whose interpolation produced Span; in narrowed calls it
    /// is always the single listed table or one of the few listed.
    /// </summary>
    internal SegmentTable Source;
    /// <summary>
    /// Leaves both fields null; every Segment created in this class gets both fields set
    /// immediately afterwards.
    /// </summary>
    public Segment()
    {
    }
}

/// <summary>
/// Stateless: every method is static and builds a fresh list per call, so results from separate
/// calls share no Segment objects created here.
/// </summary>
internal static class SegmentBuilder
{
    /// <summary>
    /// Result sizes by band: 5, 7, 7, 5 and 4 segments; any other input gives 0. Within each band,
    /// every call's second argument equals the next call's first, and the run starts and ends at 0.
    /// </summary>
    internal static Segment[] PressureSegments(double pressure)
    {
        // Stays empty when no band matches, so callers receive a zero-length array, never null.
        System.Collections.Generic.List<Segment> segments = new System.Collections.Generic.List<Segment>();
        // Written as a negated comparison, so NaN passes this test, fails every band test below,
        // and yields an empty array. Values below 611.213 also yield empty.
        if (!(pressure < 611.213))
        {
            // Upper bounds are inclusive. For example, 1e7 is at most 1.65292e7, so this five-call
            // chain runs: 0→1, 1→4, 4→2, 2→5, 5→0.
            if (pressure <= 1.65292e7)
            {
                // The first argument becomes StateVector.Index and the second StateVector.Group.
                // Each helper call must find a table, or ErrorThrower is invoked.
                segments.Add(FindPressureSegment(0, 1, MinTemperatureLowPressureTables.PropertyTables, pressure));
                segments.Add(FindPressureSegment(1, 4, SaturatedLiquidTables.TableSections, pressure));
                segments.Add(FindPressureSegment(4, 2, SaturatedVaporTables.CorrelationSets, pressure));
                segments.Add(FindPressureSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, pressure));
                segments.Add(FindPressureSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, pressure));
            }
            else if (pressure <= 1.893844999e7)
            {
                // Covers values above 1.65292e7 up to 1.893844999e7, for example 1.8e7. The single
                // 1→4 step of the lower band is replaced by 1→3, 3→4, 4→3 and 3→2 through the
                // near-critical and boundary tables, giving seven entries.
                segments.Add(FindPressureSegment(0, 1, MinTemperatureLowPressureTables.PropertyTables, pressure));
                segments.Add(FindPressureSegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, pressure));
                segments.Add(FindPressureSegment(3, 4, SaturatedLiquidNearCriticalTables.Segments, pressure));
                segments.Add(FindPressureSegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, pressure));
                segments.Add(FindPressureSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, pressure));
                segments.Add(FindPressureSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, pressure));
                segments.Add(FindPressureSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, pressure));
            }
            else if (pressure <= 2.2064e7)
            {
                // From this band on, the first crossing comes from
                // MinTemperatureHighPressureTables.Segments and no longer from
                // MinTemperatureLowPressureTables.PropertyTables.
                segments.Add(FindPressureSegment(0, 1, MinTemperatureHighPressureTables.Segments, pressure));
                // Apart from the first call, this band repeats the previous band's seven calls and
                // tables exactly.
                segments.Add(FindPressureSegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, pressure));
                segments.Add(FindPressureSegment(3, 4, SaturatedLiquidNearCriticalTables.Segments, pressure));
                segments.Add(FindPressureSegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, pressure));
                segments.Add(FindPressureSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, pressure));
                segments.Add(FindPressureSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, pressure));
                segments.Add(FindPressureSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, pressure));
            }
            else if (pressure <= 5e7)
            {
                // For values above 2.2064e7 up to 5e7, the 3→4 and 4→3 pair is dropped, so 3 leads
                // straight into 3→2 and five entries remain.
                segments.Add(FindPressureSegment(0, 1, MinTemperatureHighPressureTables.Segments, pressure));
                segments.Add(FindPressureSegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, pressure));
                segments.Add(FindPressureSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, pressure));
                segments.Add(FindPressureSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, pressure));
                segments.Add(FindPressureSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, pressure));
            }
            else if (pressure <= 1e8)
            {
                // In the top band, the last crossing comes from
                // MaxTemperatureHighPressureTables.Profiles and the chain closes at 2→0 without
                // visiting group 5.
                segments.Add(FindPressureSegment(0, 1, MinTemperatureHighPressureTables.Segments, pressure));
                // Only this band is reached for values above 5e7 up to 1e8; anything higher
                // matches no band and returns empty.
                segments.Add(FindPressureSegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, pressure));
                segments.Add(FindPressureSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, pressure));
                segments.Add(FindPressureSegment(2, 0, MaxTemperatureHighPressureTables.Profiles, pressure));
            }
        }
        // ToArray copies the list, so the caller owns the returned array.
        return segments.ToArray();
    }
    /// <summary>
    /// Result sizes by band: 4, 5, 3, 2 and 2; values below 273.15, above 2273.15, or NaN give 0.
    /// Every chain opens at 0 and returns to 0.
    /// </summary>
    internal static Segment[] TemperatureSegments(double temperature)
    {
        System.Collections.Generic.List<Segment> segments = new System.Collections.Generic.List<Segment>();
        // NaN passes this negated test but fails every inclusive upper bound below, so it returns
        // empty.
        if (!(temperature < 273.15))
        {
            // For example, 500 falls here (at most 623.15) and produces 0→2, 2→4, 4→1, 1→0.
            if (temperature <= 623.15)
            {
                segments.Add(FindTemperatureSegment(0, 2, LowPressureStateTables.StateTables, temperature));
                segments.Add(FindTemperatureSegment(2, 4, SaturatedVaporTables.CorrelationSets, temperature));
                segments.Add(FindTemperatureSegment(4, 1, SaturatedLiquidTables.TableSections, temperature));
                segments.Add(FindTemperatureSegment(1, 0, HighPressureLiquidTables.LowRegions, temperature));
            }
            else if (temperature <= 647.096)
            {
                // Covers values above 623.15 up to 647.096. Here 2 reaches 4 through 3, and the
                // chain closes from 3 via SupercriticalStateTables instead of from 1.
                segments.Add(FindTemperatureSegment(0, 2, LowPressureStateTables.StateTables, temperature));
                segments.Add(FindTemperatureSegment(2, 3, RegionTwoThreeBoundaryTables.Regions, temperature));
                segments.Add(FindTemperatureSegment(3, 4, SaturatedVaporNearCriticalTables.ReferenceSets, temperature));
                segments.Add(FindTemperatureSegment(4, 3, SaturatedLiquidNearCriticalTables.Segments, temperature));
                segments.Add(FindTemperatureSegment(3, 0, SupercriticalStateTables.StateTables, temperature));
            }
            else if (temperature <= 863.15)
            {
                // Worked case: 700 is above 647.096 and at most 863.15, so only 0→2, 2→3, 3→0 are
                // built.
                segments.Add(FindTemperatureSegment(0, 2, LowPressureStateTables.StateTables, temperature));
                segments.Add(FindTemperatureSegment(2, 3, RegionTwoThreeBoundaryTables.Regions, temperature));
                segments.Add(FindTemperatureSegment(3, 0, SupercriticalStateTables.StateTables, temperature));
            }
            else if (temperature <= 1073.15)
            {
                // Above 863.15 up to 1073.15, the chain is a single out-and-back through group 2.
                segments.Add(FindTemperatureSegment(0, 2, LowPressureStateTables.StateTables, temperature));
                segments.Add(FindTemperatureSegment(2, 0, HighPressureStateTables.StateTables, temperature));
            }
            else if (temperature <= 2273.15)
            {
                // Above 1073.15 up to 2273.15, group 2 is not visited; the chain goes out and back
                // through group 5 only.
                segments.Add(FindTemperatureSegment(0, 5, LowPressureRegionFiveTables.RegionOneModels, temperature));
                segments.Add(FindTemperatureSegment(5, 0, RegionFiveTopPressureTables.HighRegions, temperature));
            }
        }
        // Empty for out-of-range input. Otherwise it has between two and five entries, depending
        // on the band.
        return segments.ToArray();
    }
    /// <summary>
    /// Bands use strict upper bounds, so each lower bound is inclusive. The outer test splits at
    /// 2.6468078582925573e6. Below it, a value under SteamConstants.ChartMinimumEnthalpy gives an
    /// empty array. At or above it, a value at or beyond SteamConstants.ChartMaximumEnthalpy, or
    /// NaN, gives an empty array.
    /// </summary>
    internal static Segment[] EnthalpySegments(double enthalpy)
    {
        System.Collections.Generic.List<Segment> segments = new System.Collections.Generic.List<Segment>();
        // The innermost else-if chain ends on this same bound, so any value passing the minimum
        // check below falls into exactly one inner band.
        if (enthalpy < 2.6468078582925573e6)
        {
            if (!(enthalpy < SteamConstants.ChartMinimumEnthalpy))
            {
                // For example, 10000 lands here when it is at or above ChartMinimumEnthalpy: 0→4,
                // 4→1, then closing through MinTemperatureLowPressureTables.
                if (enthalpy < 18982.7657413145)
                {
                    segments.Add(FindEnthalpySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 1, SaturatedLiquidTables.TableSections, enthalpy));
                    segments.Add(FindEnthalpySegment(1, 0, MinTemperatureLowPressureTables.PropertyTables, enthalpy));
                }
                else if (enthalpy < 95385.96865976701)
                {
                    // Same first two calls as the band before; only the closing 1→0 table set
                    // changes to MinTemperatureHighPressureTables.
                    segments.Add(FindEnthalpySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 1, SaturatedLiquidTables.TableSections, enthalpy));
                    segments.Add(FindEnthalpySegment(1, 0, MinTemperatureHighPressureTables.Segments, enthalpy));
                }
                else if (enthalpy < 1.5539225033716e6)
                {
                    // From 95385.96865976701 up to, but excluding, 1.5539225033716e6, the closing
                    // call uses HighPressureLiquidTables.
                    segments.Add(FindEnthalpySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 1, SaturatedLiquidTables.TableSections, enthalpy));
                    segments.Add(FindEnthalpySegment(1, 0, HighPressureLiquidTables.LowRegions, enthalpy));
                }
                else if (enthalpy < 1.6708578787188502e6)
                {
                    // Here group 1 no longer closes directly; the chain passes 1→3 and closes from
                    // 3 through SupercriticalStateTables, giving four entries.
                    segments.Add(FindEnthalpySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 1, SaturatedLiquidTables.TableSections, enthalpy));
                    segments.Add(FindEnthalpySegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
                else if (enthalpy < 2.08754684511715e6)
                {
                    // Group 4 now leads straight to 3, through the near-critical liquid tables,
                    // and group 1 is skipped.
                    segments.Add(FindEnthalpySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 3, SaturatedLiquidNearCriticalTables.Segments, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
                else if (enthalpy < 2.50089261745023e6)
                {
                    // Identical in shape to the previous band; only the 4→3 source switches to the
                    // near-critical vapour tables.
                    segments.Add(FindEnthalpySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
                else if (enthalpy < 2.5635920038864403e6)
                {
                    // From 2.50089261745023e6, the chain opens 0→2 instead of 0→4, and group 4 is
                    // entered from 2.
                    segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
                    segments.Add(FindEnthalpySegment(2, 4, SaturatedVaporTables.CorrelationSets, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
                else if (enthalpy < 2.60549840696678e6)
                {
                    segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
                    // Only CorrelationSets[0] is searched for 2→4 and only [1] for 4→2. Because a
                    // helper returns the first table that yields a state, passing the whole array
                    // twice could return the same table both times. Requires CorrelationSets to
                    // hold at least two tables.
                    segments.Add(FindEnthalpySegment(2, 4, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[0] }, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 2, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[1] }, enthalpy));
                    // Only Regions[0] is searched for this 2→3 step in this band.
                    segments.Add(FindEnthalpySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[0] }, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
                else if (enthalpy < 2.6263774542816197e6)
                {
                    // Seven entries: after 2→4→2, the chain goes 2→3, back 3→2, and again 2→3
                    // before closing.
                    segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
                    segments.Add(FindEnthalpySegment(2, 4, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[0] }, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 2, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[1] }, enthalpy));
                    // The first 2→3 step tries Regions[0] then Regions[1], in that order, and
                    // keeps the first that answers.
                    segments.Add(FindEnthalpySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[0], RegionTwoThreeBoundaryTables.Regions[1] }, enthalpy));
                    // The return 3→2 is restricted to Regions[2], and the second 2→3 to
                    // Regions[3]. This needs at least four entries in Regions.
                    segments.Add(FindEnthalpySegment(3, 2, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[2] }, enthalpy));
                    segments.Add(FindEnthalpySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[3] }, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
                else if (enthalpy < 2.6468078582925573e6)
                {
                    segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
                    segments.Add(FindEnthalpySegment(2, 4, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[0] }, enthalpy));
                    segments.Add(FindEnthalpySegment(4, 2, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[1] }, enthalpy));
                    // Same five-call shape as the band at 163, but the 2→3 step uses Regions[3]
                    // instead of Regions[0].
                    segments.Add(FindEnthalpySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[3] }, enthalpy));
                    segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
                }
            }
        }
        else if (enthalpy < 2.8032851999999997e6)
        {
            // First band above the outer split, 2.6468078582925573e6 up to but excluding
            // 2.8032851999999997e6. It matches the band just below except that it uses Regions[4],
            // so Regions must hold at least five tables.
            segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
            segments.Add(FindEnthalpySegment(2, 4, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[0] }, enthalpy));
            segments.Add(FindEnthalpySegment(4, 2, new SegmentTable[] { SaturatedVaporTables.CorrelationSets[1] }, enthalpy));
            segments.Add(FindEnthalpySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[4] }, enthalpy));
            segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
        }
        else if (enthalpy < 2.81294206060041e6)
        {
            // The 2→4→2 detour is gone here, leaving three entries.
            segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
            segments.Add(FindEnthalpySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[4] }, enthalpy));
            segments.Add(FindEnthalpySegment(3, 0, SupercriticalStateTables.StateTables, enthalpy));
        }
        else if (enthalpy < 3.71518894353767e6)
        {
            // Worked case: 3e6 is at least 2.81294206060041e6 and below 3.71518894353767e6, so the
            // result is 0→2 via LowPressureStateTables and 2→0 via HighPressureStateTables.
            segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
            segments.Add(FindEnthalpySegment(2, 0, HighPressureStateTables.StateTables, enthalpy));
        }
        else if (enthalpy < 3.92596040954925e6)
        {
            // Same shape as the previous band; the closing table set becomes
            // MaxTemperatureHighPressureTables.Profiles.
            segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
            segments.Add(FindEnthalpySegment(2, 0, MaxTemperatureHighPressureTables.Profiles, enthalpy));
        }
        else if (enthalpy < 4.16066092824867e6)
        {
            // Group 5 enters the chain here (2→5, 5→0), giving three entries.
            segments.Add(FindEnthalpySegment(0, 2, LowPressureStateTables.StateTables, enthalpy));
            segments.Add(FindEnthalpySegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, enthalpy));
            segments.Add(FindEnthalpySegment(5, 0, RegionFiveTopPressureTables.HighRegions, enthalpy));
        }
        else if (enthalpy < 7.36580223401565e6)
        {
            // From 4.16066092824867e6, group 2 is skipped and the chain goes 0→5 and back.
            segments.Add(FindEnthalpySegment(0, 5, LowPressureRegionFiveTables.RegionOneModels, enthalpy));
            segments.Add(FindEnthalpySegment(5, 0, RegionFiveTopPressureTables.HighRegions, enthalpy));
        }
        else if (enthalpy < SteamConstants.ChartMaximumEnthalpy)
        {
            // The last band runs up to SteamConstants.ChartMaximumEnthalpy; only the closing table
            // set differs from the band above.
            segments.Add(FindEnthalpySegment(0, 5, LowPressureRegionFiveTables.RegionOneModels, enthalpy));
            segments.Add(FindEnthalpySegment(5, 0, RegionFiveMaxTemperatureTables.Bands, enthalpy));
        }
        // Holds between two and seven entries, or none when the value falls outside every band.
        return segments.ToArray();
    }
    /// <summary>
    /// The structure mirrors EnthalpySegments: an outer split at 5850.0, a lower limit of
    /// SteamConstants.ChartMinimumEntropy, and an upper limit of
    /// SteamConstants.ChartMaximumEntropy. Values outside these limits, and NaN, give an empty
    /// array. Lower bounds are inclusive.
    /// </summary>
    internal static Segment[] EntropySegments(double entropy)
    {
        System.Collections.Generic.List<Segment> segments = new System.Collections.Generic.List<Segment>();
        if (entropy < 5850.0)
        {
            if (!(entropy < SteamConstants.ChartMinimumEntropy))
            {
                // The lowest band may start below zero, depending on ChartMinimumEntropy. It
                // builds a single 0→1→0 chain.
                if (entropy < -0.15454959192117199)
                {
                    segments.Add(FindEntropySegment(0, 1, MinTemperatureHighPressureTables.Segments, entropy));
                    segments.Add(FindEntropySegment(1, 0, HighPressureLiquidTables.LowRegions, entropy));
                }
                else if (entropy < 0.475161005673929)
                {
                    // Five entries in two runs. The first run 0→4, 4→1, 1→0 returns to 0 at the
                    // third call, and the next two calls start a second 0→1→0 run.
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 1, SaturatedLiquidTables.TableSections, entropy));
                    segments.Add(FindEntropySegment(1, 0, MinTemperatureLowPressureTables.PropertyTables, entropy));
                    segments.Add(FindEntropySegment(0, 1, MinTemperatureHighPressureTables.Segments, entropy));
                    segments.Add(FindEntropySegment(1, 0, HighPressureLiquidTables.LowRegions, entropy));
                }
                else if (entropy < 3397.78295470189)
                {
                    // From 0.475161005673929 up to, but excluding, 3397.78295470189: a single
                    // three-entry chain closing through HighPressureLiquidTables.
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 1, SaturatedLiquidTables.TableSections, entropy));
                    segments.Add(FindEntropySegment(1, 0, HighPressureLiquidTables.LowRegions, entropy));
                }
                else if (entropy < 3778.28069482193)
                {
                    // Adds a 1→3 step and closes from group 3 through SupercriticalStateTables.
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 1, SaturatedLiquidTables.TableSections, entropy));
                    segments.Add(FindEntropySegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, entropy));
                    segments.Add(FindEntropySegment(3, 0, SupercriticalStateTables.StateTables, entropy));
                }
                else if (entropy < 4412.02148223635)
                {
                    // Group 1 drops out; 4 leads straight to 3.
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 3, SaturatedLiquidNearCriticalTables.Segments, entropy));
                    segments.Add(FindEntropySegment(3, 0, SupercriticalStateTables.StateTables, entropy));
                }
                else if (entropy < 5048.096828000001)
                {
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, entropy));
                    segments.Add(FindEntropySegment(3, 0, SupercriticalStateTables.StateTables, entropy));
                }
                else if (entropy < 5097.96902839319)
                {
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, entropy));
                    // The 3→2 step tries Regions[2] then Regions[3]; the following 2→3 step is
                    // limited to Regions[4]. This needs at least five entries in Regions.
                    segments.Add(FindEntropySegment(3, 2, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[2], RegionTwoThreeBoundaryTables.Regions[3] }, entropy));
                    segments.Add(FindEntropySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[4] }, entropy));
                    segments.Add(FindEntropySegment(3, 0, SupercriticalStateTables.StateTables, entropy));
                }
                else if (entropy < 5210.887824927329)
                {
                    // Closes from group 2 through HighPressureStateTables after a single 3→2 step
                    // limited to Regions[2].
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, entropy));
                    segments.Add(FindEntropySegment(3, 2, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[2] }, entropy));
                    segments.Add(FindEntropySegment(2, 0, HighPressureStateTables.StateTables, entropy));
                }
                else if (entropy < 5260.578706897303)
                {
                    // Group 4 now leads to 2 through SaturatedVaporTables. Regions[0] serves 2→3,
                    // and Regions[1] then [2] serve the way back.
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 2, SaturatedVaporTables.CorrelationSets, entropy));
                    segments.Add(FindEntropySegment(2, 3, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[0] }, entropy));
                    segments.Add(FindEntropySegment(3, 2, new SegmentTable[] { RegionTwoThreeBoundaryTables.Regions[1], RegionTwoThreeBoundaryTables.Regions[2] }, entropy));
                    segments.Add(FindEntropySegment(2, 0, HighPressureStateTables.StateTables, entropy));
                }
                else if (entropy < 5850.0)
                {
                    // The final inner band; its bound equals the outer 5850.0 test, so every inner
                    // value passing the minimum check matches one band.
                    segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
                    segments.Add(FindEntropySegment(4, 2, SaturatedVaporTables.CorrelationSets, entropy));
                    segments.Add(FindEntropySegment(2, 0, HighPressureStateTables.StateTables, entropy));
                }
            }
        }
        else if (entropy < 6040.48367171238)
        {
            // Uses the same three calls and tables as the band just below 5850.0, so the outer
            // split does not change the chain at that point.
            segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
            segments.Add(FindEntropySegment(4, 2, SaturatedVaporTables.CorrelationSets, entropy));
            segments.Add(FindEntropySegment(2, 0, HighPressureStateTables.StateTables, entropy));
        }
        else if (entropy < 6522.64231228405)
        {
            // Worked case: 6000 falls in the band before this; 6300 falls here, and its chain
            // closes 2→0 through MaxTemperatureHighPressureTables.Profiles.
            segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
            segments.Add(FindEntropySegment(4, 2, SaturatedVaporTables.CorrelationSets, entropy));
            segments.Add(FindEntropySegment(2, 0, MaxTemperatureHighPressureTables.Profiles, entropy));
        }
        else if (entropy < 8668.866265157529)
        {
            // For example, 7000 is at least 6522.64231228405 and below 8668.866265157529, giving
            // four entries: 0→4, 4→2, 2→5, 5→0.
            segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
            segments.Add(FindEntropySegment(4, 2, SaturatedVaporTables.CorrelationSets, entropy));
            segments.Add(FindEntropySegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, entropy));
            segments.Add(FindEntropySegment(5, 0, RegionFiveTopPressureTables.HighRegions, entropy));
        }
        else if (entropy < 9155.75915045612)
        {
            // Same four steps as the previous band; only the 5→0 source becomes
            // RegionFiveMaxTemperatureTables.Bands.
            segments.Add(FindEntropySegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, entropy));
            segments.Add(FindEntropySegment(4, 2, SaturatedVaporTables.CorrelationSets, entropy));
            segments.Add(FindEntropySegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, entropy));
            segments.Add(FindEntropySegment(5, 0, RegionFiveMaxTemperatureTables.Bands, entropy));
        }
        else if (entropy < 11921.0548250511)
        {
            // From 9155.75915045612, group 4 is skipped and the chain opens 0→2.
            segments.Add(FindEntropySegment(0, 2, LowPressureStateTables.StateTables, entropy));
            segments.Add(FindEntropySegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, entropy));
            segments.Add(FindEntropySegment(5, 0, RegionFiveMaxTemperatureTables.Bands, entropy));
        }
        else if (entropy < SteamConstants.ChartMaximumEntropy)
        {
            // The top band runs up to SteamConstants.ChartMaximumEntropy, with only a 0→5→0 chain.
            segments.Add(FindEntropySegment(0, 5, LowPressureRegionFiveTables.RegionOneModels, entropy));
            segments.Add(FindEntropySegment(5, 0, RegionFiveMaxTemperatureTables.Bands, entropy));
        }
        // Holds two to five entries, or none when the value is out of range.
        return segments.ToArray();
    }
    /// <summary>
    /// Uses the same layout as the enthalpy and entropy builders. The outer split is at
    /// 0.0031055900621118, the lower limit is SteamConstants.ChartMinimumVolume, and the upper
    /// limit is SteamConstants.ChartMaximumVolume. Out-of-range values and NaN give an empty array.
    /// </summary>
    internal static Segment[] VolumeSegments(double volume)
    {
        System.Collections.Generic.List<Segment> segments = new System.Collections.Generic.List<Segment>();
        if (volume < 0.0031055900621118)
        {
            if (!(volume < SteamConstants.ChartMinimumVolume))
            {
                // The smallest values produce a two-entry chain, 0→1→0, through the high-pressure
                // minimum-temperature and liquid tables.
                if (volume < 0.000990861610773436)
                {
                    segments.Add(FindVolumeSegment(0, 1, MinTemperatureHighPressureTables.Segments, volume));
                    segments.Add(FindVolumeSegment(1, 0, HighPressureLiquidTables.LowRegions, volume));
                }
                else if (volume < 0.0010000743342817)
                {
                    // Same shape as the band before, but the opening 0→1 search moves to
                    // MinTemperatureLowPressureTables.
                    segments.Add(FindVolumeSegment(0, 1, MinTemperatureLowPressureTables.PropertyTables, volume));
                    segments.Add(FindVolumeSegment(1, 0, HighPressureLiquidTables.LowRegions, volume));
                }
                else if (volume < 0.00100020697732425)
                {
                    segments.Add(FindVolumeSegment(0, 1, MinTemperatureLowPressureTables.PropertyTables, volume));
                    // Only TableSections[0] answers 1→4, and TableSections[1] then [2] are tried
                    // for 4→1. This needs at least three sections.
                    segments.Add(FindVolumeSegment(1, 4, new SegmentTable[] { SaturatedLiquidTables.TableSections[0] }, volume));
                    segments.Add(FindVolumeSegment(4, 1, new SegmentTable[] { SaturatedLiquidTables.TableSections[1], SaturatedLiquidTables.TableSections[2] }, volume));
                    segments.Add(FindVolumeSegment(1, 0, HighPressureLiquidTables.LowRegions, volume));
                }
                else if (volume < 0.00131176002700414)
                {
                    // From 0.00100020697732425, the chain opens 0→4 instead of 0→1.
                    segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
                    segments.Add(FindVolumeSegment(4, 1, SaturatedLiquidTables.TableSections, volume));
                    segments.Add(FindVolumeSegment(1, 0, HighPressureLiquidTables.LowRegions, volume));
                }
                else if (volume < 0.00174006950940657)
                {
                    // Adds 1→3 and closes from group 3, for four entries.
                    segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
                    segments.Add(FindVolumeSegment(4, 1, SaturatedLiquidTables.TableSections, volume));
                    segments.Add(FindVolumeSegment(1, 3, RegionOneThreeBoundaryTables.RegionTwoModels, volume));
                    segments.Add(FindVolumeSegment(3, 0, SupercriticalStateTables.StateTables, volume));
                }
                else if (volume < 0.00258471849590485)
                {
                    // Group 1 drops out; 4 goes straight to 3 through the near-critical liquid
                    // tables.
                    segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
                    segments.Add(FindVolumeSegment(4, 3, SaturatedLiquidNearCriticalTables.Segments, volume));
                    segments.Add(FindVolumeSegment(3, 0, SupercriticalStateTables.StateTables, volume));
                }
                else if (volume < 0.0031055900621118)
                {
                    // Just below the outer split, group 3 goes on to 2 and closes through
                    // HighPressureStateTables.
                    segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
                    segments.Add(FindVolumeSegment(4, 3, SaturatedLiquidNearCriticalTables.Segments, volume));
                    segments.Add(FindVolumeSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, volume));
                    segments.Add(FindVolumeSegment(2, 0, HighPressureStateTables.StateTables, volume));
                }
            }
        }
        else if (volume < 0.00433550765324878)
        {
            // First band above the outer split; it differs from the band below only in using the
            // near-critical vapour tables for 4→3.
            segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
            segments.Add(FindVolumeSegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, volume));
            segments.Add(FindVolumeSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, volume));
            segments.Add(FindVolumeSegment(2, 0, HighPressureStateTables.StateTables, volume));
        }
        else if (volume < 0.00880093193154345)
        {
            // The closing 2→0 source switches to MaxTemperatureHighPressureTables.Profiles.
            segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
            segments.Add(FindVolumeSegment(4, 3, SaturatedVaporNearCriticalTables.ReferenceSets, volume));
            segments.Add(FindVolumeSegment(3, 2, RegionTwoThreeBoundaryTables.Regions, volume));
            segments.Add(FindVolumeSegment(2, 0, MaxTemperatureHighPressureTables.Profiles, volume));
        }
        else if (volume < 0.00907413302906931)
        {
            // Group 3 drops out; 4 leads straight to 2.
            segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
            segments.Add(FindVolumeSegment(4, 2, SaturatedVaporTables.CorrelationSets, volume));
            segments.Add(FindVolumeSegment(2, 0, MaxTemperatureHighPressureTables.Profiles, volume));
        }
        else if (volume < 0.0214633996483061)
        {
            // Worked case: 0.01 is at least 0.00907413302906931 and below 0.0214633996483061, so
            // the chain is 0→4, 4→2, 2→5, 5→0.
            segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
            segments.Add(FindVolumeSegment(4, 2, SaturatedVaporTables.CorrelationSets, volume));
            segments.Add(FindVolumeSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, volume));
            segments.Add(FindVolumeSegment(5, 0, RegionFiveTopPressureTables.HighRegions, volume));
        }
        else if (volume < 206.139607445584)
        {
            // Same four steps; only the closing table set changes to
            // RegionFiveMaxTemperatureTables.Bands.
            segments.Add(FindVolumeSegment(0, 4, LowPressureTwoPhaseTables.PhaseModels, volume));
            segments.Add(FindVolumeSegment(4, 2, SaturatedVaporTables.CorrelationSets, volume));
            segments.Add(FindVolumeSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, volume));
            segments.Add(FindVolumeSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, volume));
        }
        else if (volume < 810.333014417133)
        {
            // From 206.139607445584, the chain opens 0→2 and skips group 4.
            segments.Add(FindVolumeSegment(0, 2, LowPressureStateTables.StateTables, volume));
            segments.Add(FindVolumeSegment(2, 5, MaxTemperatureLowPressureTables.SectionTable, volume));
            segments.Add(FindVolumeSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, volume));
        }
        else if (volume < SteamConstants.ChartMaximumVolume)
        {
            // The last band runs up to SteamConstants.ChartMaximumVolume and holds a single 0→5→0
            // chain.
            segments.Add(FindVolumeSegment(0, 5, LowPressureRegionFiveTables.RegionOneModels, volume));
            segments.Add(FindVolumeSegment(5, 0, RegionFiveMaxTemperatureTables.Bands, volume));
        }
        // Holds two to four entries, or none for out-of-range input.
        return segments.ToArray();
    }
    /// <summary>
    /// This is the pressure member of five helpers that differ only in the StateInterpolator method
    /// they call. It tries tables in array order and returns the first hit, so table order within
    /// the array decides which table wins when more than one can answer.
    /// </summary>
    private static Segment FindPressureSegment(int index, int group, SegmentTable[] tables, double value)
    {
        StateVector state;
        foreach (SegmentTable table in tables)
        {
            // A null result means this table gives no state at the value, and the loop moves on to
            // the next candidate.
            state = StateInterpolator.InterpolateAtR(table, value);
            if (state != null)
            {
                // Overwrites Index and Group on the object the interpolator returned. These fields
                // are what the builders' chain pairs end up in.
                state.Index = index;
                state.Group = group;
                // The Segment pairs the stamped state with the table that produced it, so a caller
                // can reach both.
                Segment segment = new Segment();
                segment.Span = state;
                segment.Source = table;
                return segment;
            }
        }
        // Reached when the array is empty or every table returns null.
        ErrorThrower.ThrowUnknownKind(RegionStep.ParMinMaxShow_getCrossLine);
        // Returned only if the ErrorThrower call returns; the builders add whatever comes back to
        // their list without checking it.
        return null;
    }
    /// <summary>
    /// Temperature counterpart of FindPressureSegment; it uses InterpolateAtS and has the same
    /// first-hit order and failure path.
    /// </summary>
    private static Segment FindTemperatureSegment(int index, int group, SegmentTable[] tables, double value)
    {
        StateVector state;
        foreach (SegmentTable table in tables)
        {
            // Each table gets an InterpolateAtS call until one returns a non-null state.
            state = StateInterpolator.InterpolateAtS(table, value);
            if (state != null)
            {
                state.Index = index;
                state.Group = group;
                Segment segment = new Segment();
                segment.Span = state;
                segment.Source = table;
                return segment;
            }
        }
        // Same failure call and RegionStep value as every other Find helper, so an error does not
        // show which axis failed.
        ErrorThrower.ThrowUnknownKind(RegionStep.ParMinMaxShow_getCrossLine);
        return null;
    }
    /// <summary>
    /// Enthalpy counterpart; it interpolates with InterpolateAtT and otherwise behaves like
    /// FindPressureSegment.
    /// </summary>
    private static Segment FindEnthalpySegment(int index, int group, SegmentTable[] tables, double value)
    {
        StateVector state;
        foreach (SegmentTable table in tables)
        {
            // The first non-null state wins; later tables in the array are not examined.
            state = StateInterpolator.InterpolateAtT(table, value);
            if (state != null)
            {
                state.Index = index;
                state.Group = group;
                Segment segment = new Segment();
                segment.Span = state;
                segment.Source = table;
                return segment;
            }
        }
        ErrorThrower.ThrowUnknownKind(RegionStep.ParMinMaxShow_getCrossLine);
        return null;
    }
    /// <summary>
    /// Entropy counterpart; it uses InterpolateAtU, including for the narrowed single-table arrays
    /// built in EntropySegments.
    /// </summary>
    private static Segment FindEntropySegment(int index, int group, SegmentTable[] tables, double value)
    {
        StateVector state;
        foreach (SegmentTable table in tables)
        {
            // A null return skips this table; the first non-null return ends the search.
            state = StateInterpolator.InterpolateAtU(table, value);
            if (state != null)
            {
                state.Index = index;
                state.Group = group;
                Segment segment = new Segment();
                segment.Span = state;
                segment.Source = table;
                return segment;
            }
        }
        ErrorThrower.ThrowUnknownKind(RegionStep.ParMinMaxShow_getCrossLine);
        return null;
    }
    /// <summary>
    /// Volume counterpart; it uses InterpolateAtV with the same stamping and failure path.
    /// </summary>
    private static Segment FindVolumeSegment(int index, int group, SegmentTable[] tables, double value)
    {
        StateVector state;
        foreach (SegmentTable table in tables)
        {
            // The first table in array order yielding a state is used.
            state = StateInterpolator.InterpolateAtV(table, value);
            if (state != null)
            {
                state.Index = index;
                state.Group = group;
                Segment segment = new Segment();
                segment.Span = state;
                segment.Source = table;
                return segment;
            }
        }
        ErrorThrower.ThrowUnknownKind(RegionStep.ParMinMaxShow_getCrossLine);
        return null;
    }
    /// <summary>
    /// Pairs the enthalpy and entropy results. For example, 3e6 and 7000 give 2 + 4 = 6 entries,
    /// enthalpy first.
    /// </summary>
    internal static Segment[] CombineEnthalpyEntropy(double enthalpy, double entropy)
    {
        System.Collections.Generic.List<Segment> combined = new System.Collections.Generic.List<Segment>();
        // The enthalpy result is built first. If a Find call fails inside it, the entropy result
        // is never built.
        Segment[] first = EnthalpySegments(enthalpy);
        Segment[] second = EntropySegments(entropy);
        // The order of each part is kept: the first array's chain, then the second's, with each
        // chain starting and ending at 0.
        foreach (Segment segment in first)
        {
            combined.Add(segment);
        }
        foreach (Segment segment in second)
        {
            combined.Add(segment);
        }
        // May be empty, or hold only one part, when either input is out of range.
        return combined.ToArray();
    }
    /// <summary>
    /// Temperature entries come before entropy entries; for example, 700 and 6300 give 3 + 3 = 6.
    /// </summary>
    internal static Segment[] CombineTemperatureEntropy(double temperature, double entropy)
    {
        System.Collections.Generic.List<Segment> combined = new System.Collections.Generic.List<Segment>();
        Segment[] first = TemperatureSegments(temperature);
        Segment[] second = EntropySegments(entropy);
        foreach (Segment segment in first)
        {
            combined.Add(segment);
        }
        foreach (Segment segment in second)
        {
            combined.Add(segment);
        }
        return combined.ToArray();
    }
    /// <summary>
    /// The pressure result comes first; a pressure below 611.213 or above 1e8 leaves only the
    /// entropy entries.
    /// </summary>
    internal static Segment[] CombinePressureEntropy(double pressure, double entropy)
    {
        System.Collections.Generic.List<Segment> combined = new System.Collections.Generic.List<Segment>();
        Segment[] first = PressureSegments(pressure);
        Segment[] second = EntropySegments(entropy);
        foreach (Segment segment in first)
        {
            combined.Add(segment);
        }
        foreach (Segment segment in second)
        {
            combined.Add(segment);
        }
        return combined.ToArray();
    }
    /// <summary>
    /// Worked case: pressure 1e7 (five entries) with temperature 700 (three entries) gives eight
    /// Segments, pressure first.
    /// </summary>
    internal static Segment[] CombinePressureTemperature(double pressure, double temperature)
    {
        System.Collections.Generic.List<Segment> combined = new System.Collections.Generic.List<Segment>();
        Segment[] first = PressureSegments(pressure);
        Segment[] second = TemperatureSegments(temperature);
        foreach (Segment segment in first)
        {
            combined.Add(segment);
        }
        foreach (Segment segment in second)
        {
            combined.Add(segment);
        }
        return combined.ToArray();
    }
    /// <summary>
    /// Pressure entries come first, then volume entries; each part is empty when its own value
    /// matches no band.
    /// </summary>
    internal static Segment[] CombinePressureVolume(double pressure, double volume)
    {
        System.Collections.Generic.List<Segment> combined = new System.Collections.Generic.List<Segment>();
        Segment[] first = PressureSegments(pressure);
        Segment[] second = VolumeSegments(volume);
        foreach (Segment segment in first)
        {
            combined.Add(segment);
        }
        foreach (Segment segment in second)
        {
            combined.Add(segment);
        }
        return combined.ToArray();
    }
}
