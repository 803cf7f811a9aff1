/*
 * Supplies the steam-chart behaviour of constant-enthalpy and constant-pressure lines, a registry
 * that maps each constant kind to a line style, the mode that edits a route of states, and a panel
 * that hosts drawing visuals. A line style builds a base line of SteamState points from one
 * property of a state, trims it between two states by entropy, samples it at fixed entropy steps
 * for drawing, and finds the state on the line at a given pressure, temperature, entropy, volume
 * or quality. The enthalpy style expects entropy to fall along its base-line array, so it walks
 * from the last element backward, while the pressure style expects rising entropy and walks
 * forward. CycleEditMode forwards each user action to this.State or to the CycleRoute model, then
 * calls SyncSelection so that in ConstantKind.All mode a line follows the route's last node.
 * VisualHostPanel keeps its own list of visuals, which WPF reads as the panel's children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


// Hconst-diag
internal sealed class EnthalpyLineStyle : ChartStyleBase
{
    public EnthalpyLineStyle()
    {
    }


    // Hconst-diag ペン
    internal override Pen GetPen()
    {
        // The enthalpy style draws with CurvePen, while the pressure style draws with GridPen.
        return this.CurvePen;
    }


    // Hconst-diag カーソル
    internal override System.Windows.Input.Cursor GetCursor(DiagramKind kind)
    {
        // Three diagram kinds get the north–south scroll cursor; any other kind falls through to
        // the east–west cursor.
        if (kind == DiagramKind.PressureEntropy)
        {
            return System.Windows.Input.Cursors.ScrollNS;		// 縦スクロール
        }
        else if (kind == DiagramKind.PressureTemperature)
        {
            return System.Windows.Input.Cursors.ScrollNS;		// 縦スクロール
        }
        else if (kind == DiagramKind.PressureVolume)
        {
            return System.Windows.Input.Cursors.ScrollNS;		// 縦スクロール
        }
        else
        {
            return System.Windows.Input.Cursors.ScrollWE;		// 横スクロール
        }
    }


    // Hconst-diag 基線要素配列の作成
    internal override SteamState[] BuildBaseLine(SteamState state)
    {
        // Only the state's Enthalpy is used, so any state with the same enthalpy yields the same
        // base line.
        return SteamSegments.BuildEnthalpySegments(state.Enthalpy);
    }


    // Hconst-diag グラフ範囲の作成
    internal override SteamState[] BuildPath(SteamState[] baseLine, SteamState start, SteamState end)
    {
        // Example: base entropies [9000, 7000, 5000, 3000], start 4000, end 8000 give low 4000 and
        // high 8000; index 1 is the first entry below 8000, so the state at 8000 is added, then
        // 7000 and 5000, and at index 3 the state at 4000 is added and the loop stops.
        double low = start.Entropy;
        double high = end.Entropy;
        if (low > high)
        {
            low = end.Entropy;
            high = start.Entropy;
        }
        bool inRange = false;
        // Stays baseLine[0] when the range starts at index 0, since there is no earlier segment to
        // interpolate on; baseLine must hold at least one element.
        SteamState first = baseLine[0];
        List<SteamState> result = new List<SteamState>();
        for (int i = 0; i < baseLine.Length; i++)
        {
            if (high > baseLine[i].Entropy && !inRange)
            {
                if (i > 0)
                {
                    // Only the Enthalpy of baseLine[i-1] is read by StateAtEntropy, and every base
                    // point shares the line's enthalpy.
                    first = this.StateAtEntropy(baseLine, baseLine[i - 1], high);
                }
                result.Add(first);
                inRange = true;
            }
            if (inRange)
            {
                // When low lies below every entry, this never fires and the path ends at the last
                // base point with no interpolated end; when high lies above none, the result is
                // empty.
                if (low > baseLine[i].Entropy && i > 0)
                {
                    SteamState last = this.StateAtEntropy(baseLine, baseLine[i - 1], low);
                    result.Add(last);
                    break;
                }
                result.Add(baseLine[i]);
            }
        }
        return result.ToArray();
    }


    // Hconst-diag 境界外の値の奇麗化
    internal override SteamState FindNearest(SteamState[] baseLine, SteamState state)
    {
        // Clamps a state whose entropy is outside the base line to the nearer end; the last
        // element has the lowest entropy here. A null or empty base line returns the state
        // unchanged.
        if (baseLine != null && baseLine.Length > 0)
        {
            if (state.Entropy < baseLine[baseLine.Length - 1].Entropy)
            {
                return baseLine[baseLine.Length - 1];
            }
            if (state.Entropy > baseLine[0].Entropy)
            {
                return baseLine[0];
            }
        }
        return state;
    }


    // Hconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Smooth(SteamState[] baseLine)
    {
        // Fewer than two base points give null rather than an empty array, so callers must check
        // for null.
        if (baseLine == null || baseLine.Length <= 1)
        {
            return null;
        }
        SteamState last = baseLine[baseLine.Length - 1];
        double enthalpy = last.Enthalpy;
        List<SteamState> result = new List<SteamState>();
        SteamState point = new SteamState();
        double step = 10.0;
        // The entropy counter starts at the lowest entropy and is never reset, so samples fall at
        // fixed 10-unit steps from that start (3000, 3010, 3020, ...) regardless of where base
        // points lie, and base points are placed among them in rising-entropy order.
        double entropy = last.Entropy;
        result.Add(last);
        // Walking backward turns the descending base line into output that runs from low to high
        // entropy.
        for (int i = baseLine.Length - 1; i >= 0; i--)
        {
            SteamState current = baseLine[i];
            while (entropy < current.Entropy)
            {
                point = SteamSegments.InterpolateEnthalpySegmentsByEntropy(baseLine, enthalpy, entropy);
                result.Add(point);
                entropy += step;
            }
            result.Add(current);
        }
        return result.ToArray();
    }


    // Hconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Simplify(SteamState[] baseLine)
    {
        if (baseLine == null || baseLine.Length <= 1)
        {
            return null;
        }
        SteamState last = baseLine[baseLine.Length - 1];
        double enthalpy = last.Enthalpy;
        List<SteamState> result = new List<SteamState>();
        SteamState point = new SteamState();
        double step = 10.0;
        // At or below 2,000,000 of enthalpy the sample step halves to 5, giving denser points.
        if (enthalpy <= 2000000.0)
        {
            step = 5.0;
        }
        double entropy = last.Entropy;
        // Volume thresholds at which an exact boundary state is inserted; the fourth is filled
        // from SteamConstants on the next line.
        double[] boundaries = new double[]
        {
            0.01,
            0.1,
            1.0,
            0.0
        };
        boundaries[3] = SteamConstants.ChartMaximumVolume;
        // The level is the index of the first threshold the starting volume has not passed; for
        // example a last volume of 0.05 is above 0.01 only, so level is 1 and the next threshold
        // watched is 0.1.
        int level = 0;
        if (last.SpecificVolume > boundaries[2])
        {
            level = 3;
        }
        else if (last.SpecificVolume > boundaries[1])
        {
            level = 2;
        }
        else if (last.SpecificVolume > boundaries[0])
        {
            level = 1;
        }
        result.Add(last);
        for (int i = baseLine.Length - 1; i >= 0; i--)
        {
            SteamState current = baseLine[i];
            while (entropy < current.Entropy)
            {
                point = SteamSegments.InterpolateEnthalpySegmentsByEntropy(baseLine, enthalpy, entropy);
                // Only the current threshold is tested per sample, so one sample can insert at
                // most one boundary state.
                if (point.SpecificVolume > boundaries[level])
                {
                    // The boundary state comes from volume and enthalpy directly, so it sits
                    // exactly on the threshold and precedes the sample that crossed it.
                    result.Add(SteamProperties.FindRegionByVolumeEnthalpy(boundaries[level], enthalpy));
                    level++;
                }
                result.Add(point);
                entropy += step;
            }
            result.Add(current);
        }
        return result.ToArray();
    }


    // Hconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Connect(SteamState start, SteamState end)
    {
        List<SteamState> result = new List<SteamState>();
        double enthalpy = start.Enthalpy;
        // A fresh base line is built from the start state's enthalpy; the end state's enthalpy is
        // not read.
        SteamState[] baseLine = SteamSegments.BuildEnthalpySegments(enthalpy);
        double step = 10.0;
        if (enthalpy <= 2000000.0)
        {
            step = 5.0;
        }
        double from = start.Entropy;
        double to = end.Entropy;
        bool reversed = false;
        // Work runs in rising entropy; reversed records the swap so the list can be flipped at the
        // end to run from start to end.
        if (from > to)
        {
            from = end.Entropy;
            to = start.Entropy;
            reversed = true;
        }
        SteamState first = SteamSegments.InterpolateEnthalpySegmentsByEntropy(baseLine, enthalpy, from);
        result.Add(first);
        double[] boundaries = new double[]
        {
            0.01,
            0.1,
            1.0,
            0.0
        };
        boundaries[3] = SteamConstants.ChartMaximumVolume;
        // Chosen from the first state's volume in the same way as in Simplify.
        int level = 0;
        if (first.SpecificVolume > boundaries[2])
        {
            level = 3;
        }
        else if (first.SpecificVolume > boundaries[1])
        {
            level = 2;
        }
        else if (first.SpecificVolume > boundaries[0])
        {
            level = 1;
        }
        // previous holds the entropy of the last added point, so each base point between two added
        // points is inserted once and the corners of the base line are kept.
        double previous = from;
        // Example with step 10, from 1000 and to 1025: the state at 1000 is added, samples follow
        // at 1010 and 1020 with any base points between them, then base points in (1020, 1025),
        // then the state at 1025.
        double current = from + step;
        while (current < to)
        {
            SteamState point = SteamSegments.InterpolateEnthalpySegmentsByEntropy(baseLine, enthalpy, current);
            if (point.SpecificVolume > boundaries[level])
            {
                // When a sample passes the threshold, base points up to the boundary and the exact
                // boundary state go in before the sample, and previous moves to the boundary so
                // they are not added again.
                SteamState boundary = SteamSegments.InterpolateEnthalpySegmentsByVolume(baseLine, enthalpy, boundaries[level]);
                for (int i = 0; i < baseLine.Length; i++)
                {
                    if (previous < baseLine[i].Entropy && baseLine[i].Entropy < boundary.Entropy)
                    {
                        result.Add(baseLine[i]);
                    }
                }
                result.Add(boundary);
                previous = boundary.Entropy;
                level++;
            }
            for (int j = 0; j < baseLine.Length; j++)
            {
                if (previous < baseLine[j].Entropy && baseLine[j].Entropy < current)
                {
                    result.Add(baseLine[j]);
                }
            }
            result.Add(point);
            previous = point.Entropy;
            current += step;
        }
        // Adds base points between the last sample and the end, which the loop above never
        // reaches.
        for (int j = 0; j < baseLine.Length; j++)
        {
            if (previous < baseLine[j].Entropy && baseLine[j].Entropy < to)
            {
                result.Add(baseLine[j]);
            }
        }
        SteamState last = SteamSegments.InterpolateEnthalpySegmentsByEntropy(baseLine, enthalpy, to);
        result.Add(last);
        if (reversed)
        {
            result.Reverse();
        }
        return result.ToArray();
    }


    // Hconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Interpolate(SteamState start, SteamState end)
    {
        // Returns only base points strictly inside the entropy range, in base-line order; the end
        // states are not included and the result is empty when no base point lies inside.
        List<SteamState> result = new List<SteamState>();
        double enthalpy = start.Enthalpy;
        SteamState[] baseLine = SteamSegments.BuildEnthalpySegments(enthalpy);
        double low = start.Entropy;
        double high = end.Entropy;
        if (low > high)
        {
            low = end.Entropy;
            high = start.Entropy;
        }
        foreach (SteamState state in baseLine)
        {
            if (state.Entropy > low && state.Entropy < high)
            {
                result.Add(state);
            }
        }
        return result.ToArray();
    }


    // Hconst-diag グラフ上の座標値の奇麗化
    internal override SteamState GetNeighbor(SteamState state)
    {
        // Rebuilds the base line on each call and returns the state on it at the given state's
        // entropy, which snaps a point onto the line.
        return SteamSegments.InterpolateEnthalpySegmentsByEntropy(this.BuildBaseLine(state), state.Enthalpy, state.Entropy);
    }


    // Hconst-diag 指定した圧力値の状態量の取得
    internal override SteamState StateAtPressure(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolateEnthalpySegmentsByPressure(baseLine, state.Enthalpy, value);
    }


    // Hconst-diag 指定した温度値の状態量の取得
    internal override SteamState StateAtTemperature(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolateEnthalpySegmentsByTemperature(baseLine, state.Enthalpy, value);
    }


    // Hconst-diag 指定したエンタルピー値の状態量の取得
    internal override SteamState StateAtEnthalpy(SteamState[] baseLine, SteamState state, double value)
    {
        // Enthalpy does not pick a point on a constant-enthalpy line; the ScaleUnsupportedError
        // constructor throws, so calling this method raises an exception carrying the Hconst
        // query.
        new ScaleUnsupportedError(MinMaxQuery.Hconst__getMinMax);
        return new SteamState();
    }


    // Hconst-diag 指定したエントロピー値の状態量の取得
    internal override SteamState StateAtEntropy(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolateEnthalpySegmentsByEntropy(baseLine, state.Enthalpy, value);
    }


    // Hconst-diag 指定した体積値の状態量の取得
    internal override SteamState StateAtVolume(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolateEnthalpySegmentsByVolume(baseLine, state.Enthalpy, value);
    }


    // Hconst-diag 指定した乾き度値の状態量の取得
    internal override SteamState StateAtQuality(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolateEnthalpySegmentsByQuality(baseLine, state.Enthalpy, value);
    }
}


// ディアグラムの座標系の実装
internal static class LineStyleRegistry
{
    /// <summary>
    /// Filled on first use and then shared, so every caller asking for a kind gets the same style
    /// instance.
    /// </summary>
    private static Hashtable styles = new Hashtable();


    // ディアグラムの座標系の取得
    internal static ChartStyleBase GetLineStyle(ConstantKind kind)
    {
        // The table is filled only while empty; on any later call it is read as it stands.
        if (LineStyleRegistry.styles.Count == 0)
        {
            LineStyleRegistry.styles.Add(ConstantKind.Pconst, new PressureLineStyle());
            LineStyleRegistry.styles.Add(ConstantKind.Tconst, new TemperatureLineStyle());
            LineStyleRegistry.styles.Add(ConstantKind.Hconst, new EnthalpyLineStyle());
            LineStyleRegistry.styles.Add(ConstantKind.Sconst, new EntropyLineStyle());
            LineStyleRegistry.styles.Add(ConstantKind.Vconst, new VolumeLineStyle());
            LineStyleRegistry.styles.Add(ConstantKind.Xconst, new QualityLineStyle());
            LineStyleRegistry.styles.Add(ConstantKind.All, new DefaultChartStyle());
        }
        // Hashtable returns null for a missing key, so an unlisted kind yields null here rather
        // than an exception.
        return (ChartStyleBase)LineStyleRegistry.styles[kind];
    }


    /// <summary>
    /// Display name of each constant kind; ParseLineKind must use the same string keys so that
    /// names round-trip.
    /// </summary>
    internal static string GetLineName(ConstantKind kind)
    {
        if (kind == ConstantKind.Pconst)
        {
            return StringTable.GetString(369355607);
        }
        if (kind == ConstantKind.Tconst)
        {
            return StringTable.GetString(369355615);
        }
        if (kind == ConstantKind.Hconst)
        {
            return StringTable.GetString(369355591);
        }
        if (kind == ConstantKind.Sconst)
        {
            return StringTable.GetString(369355599);
        }
        if (kind == ConstantKind.Vconst)
        {
            return StringTable.GetString(369355575);
        }
        if (kind == ConstantKind.Xconst)
        {
            return StringTable.GetString(369355583);
        }
        if (kind == ConstantKind.All)
        {
            return StringTable.GetString(369355559);
        }
        throw new Exception(StringTable.GetString(369355565));
    }


    /// <summary>
    /// Inverse of GetLineName, using the same string keys; the comparison is exact ordinal
    /// equality, and an unmatched name throws with its own message key.
    /// </summary>
    internal static ConstantKind ParseLineKind(string name)
    {
        if (name == StringTable.GetString(369355607))
        {
            return ConstantKind.Pconst;
        }
        if (name == StringTable.GetString(369355615))
        {
            return ConstantKind.Tconst;
        }
        if (name == StringTable.GetString(369355591))
        {
            return ConstantKind.Hconst;
        }
        if (name == StringTable.GetString(369355599))
        {
            return ConstantKind.Sconst;
        }
        if (name == StringTable.GetString(369355575))
        {
            return ConstantKind.Vconst;
        }
        if (name == StringTable.GetString(369355583))
        {
            return ConstantKind.Xconst;
        }
        if (name == StringTable.GetString(369355559))
        {
            return ConstantKind.All;
        }
        throw new Exception(StringTable.GetString(369355752));
    }
}


// Pconst-diag
internal sealed class PressureLineStyle : ChartStyleBase
{
    public PressureLineStyle()
    {
    }


    // Pconst-diag ペン
    internal override Pen GetPen()
    {
        return this.GridPen;
    }


    // Pconst-diag カーソル
    internal override System.Windows.Input.Cursor GetCursor(DiagramKind kind)
    {
        return System.Windows.Input.Cursors.ScrollWE;		// 横スクロール
    }


    // Pconst-diag 基線要素配列の作成
    internal override SteamState[] BuildBaseLine(SteamState state)
    {
        return SteamSegments.BuildPressureSegments(state.Pressure);
    }


    // Pconst-diag グラフ範囲の作成
    internal override SteamState[] BuildPath(SteamState[] baseLine, SteamState start, SteamState end)
    {
        // Mirror of the enthalpy version for a base line whose entropy rises along the array: for
        // entropies [3000, 5000, 7000] and range 4000 to 6000 it gives the state at 4000, then
        // 5000, then the state at 6000.
        double low = start.Entropy;
        double high = end.Entropy;
        if (low > high)
        {
            low = end.Entropy;
            high = start.Entropy;
        }
        bool inRange = false;
        SteamState first = baseLine[0];
        List<SteamState> result = new List<SteamState>();
        for (int i = 0; i < baseLine.Length; i++)
        {
            if (low < baseLine[i].Entropy && !inRange)
            {
                if (i > 0)
                {
                    first = this.StateAtEntropy(baseLine, baseLine[i - 1], low);
                }
                result.Add(first);
                inRange = true;
            }
            if (inRange)
            {
                if (high < baseLine[i].Entropy && i > 0)
                {
                    SteamState last = this.StateAtEntropy(baseLine, baseLine[i - 1], high);
                    result.Add(last);
                    break;
                }
                result.Add(baseLine[i]);
            }
        }
        return result.ToArray();
    }


    // Pconst-diag 境界外の値の奇麗化
    internal override SteamState FindNearest(SteamState[] baseLine, SteamState state)
    {
        // Here the first element has the lowest entropy, so a state below it clamps to baseLine[0]
        // and one above the last clamps to the last.
        if (baseLine != null && baseLine.Length > 0)
        {
            if (state.Entropy < baseLine[0].Entropy)
            {
                return baseLine[0];
            }
            if (state.Entropy > baseLine[baseLine.Length - 1].Entropy)
            {
                return baseLine[baseLine.Length - 1];
            }
        }
        return state;
    }


    // Pconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Smooth(SteamState[] baseLine)
    {
        if (baseLine == null || baseLine.Length <= 1)
        {
            return null;
        }
        SteamState first = baseLine[0];
        double pressure = first.Pressure;
        List<SteamState> result = new List<SteamState>();
        SteamState point = new SteamState();
        // The pressure line samples every 50 units of entropy, starting at the first base point
        // and walking forward.
        double step = 50.0;
        double entropy = first.Entropy;
        result.Add(first);
        for (int i = 1; i <= baseLine.Length - 1; i++)
        {
            SteamState current = baseLine[i];
            while (entropy < current.Entropy)
            {
                point = SteamSegments.InterpolatePressureSegmentsByEntropy(baseLine, pressure, entropy);
                result.Add(point);
                entropy += step;
            }
            result.Add(current);
        }
        return result.ToArray();
    }


    // Pconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Simplify(SteamState[] baseLine)
    {
        // The pressure style inserts no volume boundaries, so simplifying is the same as
        // smoothing.
        return this.Smooth(baseLine);
    }


    // Pconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Connect(SteamState start, SteamState end)
    {
        List<SteamState> result = new List<SteamState>();
        double pressure = start.Pressure;
        SteamState[] baseLine = SteamSegments.BuildPressureSegments(pressure);
        // Same sampling as the enthalpy Connect but with a fixed step of 50 and no volume
        // thresholds; the end state's pressure is not read.
        double step = 50.0;
        double from = start.Entropy;
        double to = end.Entropy;
        bool reversed = false;
        if (from > to)
        {
            from = end.Entropy;
            to = start.Entropy;
            reversed = true;
        }
        SteamState first = SteamSegments.InterpolatePressureSegmentsByEntropy(baseLine, pressure, from);
        result.Add(first);
        double previous = from;
        double current = from + step;
        while (current < to)
        {
            SteamState point = SteamSegments.InterpolatePressureSegmentsByEntropy(baseLine, pressure, current);
            for (int i = 0; i < baseLine.Length; i++)
            {
                if (previous < baseLine[i].Entropy && baseLine[i].Entropy < current)
                {
                    result.Add(baseLine[i]);
                }
            }
            result.Add(point);
            previous = point.Entropy;
            current += step;
        }
        for (int i = 0; i < baseLine.Length; i++)
        {
            if (previous < baseLine[i].Entropy && baseLine[i].Entropy < to)
            {
                result.Add(baseLine[i]);
            }
        }
        SteamState last = SteamSegments.InterpolatePressureSegmentsByEntropy(baseLine, pressure, to);
        result.Add(last);
        if (reversed)
        {
            result.Reverse();
        }
        return result.ToArray();
    }


    // Pconst-diag 線グラフ用基線要素配列の作成
    internal override SteamState[] Interpolate(SteamState start, SteamState end)
    {
        List<SteamState> result = new List<SteamState>();
        double pressure = start.Pressure;
        SteamState[] baseLine = SteamSegments.BuildPressureSegments(pressure);
        double low = start.Entropy;
        double high = end.Entropy;
        if (low > high)
        {
            low = end.Entropy;
            high = start.Entropy;
        }
        foreach (SteamState state in baseLine)
        {
            if (state.Entropy > low && state.Entropy < high)
            {
                result.Add(state);
            }
        }
        return result.ToArray();
    }


    // Pconst-diag グラフ上の座標値の奇麗化
    internal override SteamState GetNeighbor(SteamState state)
    {
        return SteamSegments.InterpolatePressureSegmentsByEntropy(this.BuildBaseLine(state), state.Pressure, state.Entropy);
    }


    // Pconst-diag 指定した圧力値の状態量の取得
    internal override SteamState StateAtPressure(SteamState[] baseLine, SteamState state, double value)
    {
        // Pressure does not pick a point on a constant-pressure line; the ScaleUnsupportedError
        // constructor throws, so this method ends in an exception.
        new ScaleUnsupportedError(MinMaxQuery.Pconst__getMinMax);
        return new SteamState();
    }


    // Pconst-diag 指定した温度値の状態量の取得
    internal override SteamState StateAtTemperature(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolatePressureSegmentsByTemperature(baseLine, state.Pressure, value);
    }


    // Pconst-diag 指定したエンタルピー値の状態量の取得
    internal override SteamState StateAtEnthalpy(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolatePressureSegmentsByEnthalpy(baseLine, state.Pressure, value);
    }


    // Pconst-diag 指定したエントロピー値の状態量の取得
    internal override SteamState StateAtEntropy(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolatePressureSegmentsByEntropy(baseLine, state.Pressure, value);
    }


    // Pconst-diag 指定した体積値の状態量の取得
    internal override SteamState StateAtVolume(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolatePressureSegmentsByVolume(baseLine, state.Pressure, value);
    }


    // Pconst-diag 指定した乾き度値の状態量の取得
    internal override SteamState StateAtQuality(SteamState[] baseLine, SteamState state, double value)
    {
        return SteamSegments.InterpolatePressureSegmentsByQuality(baseLine, state.Pressure, value);
    }
}


// ディアグラム編集の実装
internal sealed class CycleEditMode : ViewModeBase
{
    /// <summary>
    /// The route being edited; its last index is -1 while it holds no nodes.
    /// </summary>
    internal CycleRoute model;


    internal CycleEditMode(CycleRoute editor)
    {
        this.model = editor;
    }


    internal override void Enter()
    {
        this.State.ResetToDefaultState();
    }

    /// <summary>
    /// Recomputes the window's controls and the current state from the route; P1 and P3 are reset
    /// first so each branch below only has to switch them on or off.
    /// </summary>
    internal override void Update()
    {
        AppContext.MainWindow.SetP1Available(true);
        AppContext.MainWindow.SetP3Available(false);
        // An index of 99 turns editing off, which caps the route in length. A value above 0 means
        // that the route has a segment, so printing is on.
        if (this.model.GetLastIndex() == 99)
        {
            AppContext.MainWindow.SetP1Available(false);
        }
        if (this.model.GetLastIndex() > 0)
        {
            AppContext.MainWindow.SetPrintEnabled(true);
        }
        else
        {
            AppContext.MainWindow.SetPrintEnabled(false);
        }
        // With no nodes the current state and mode come from the model's selected point and
        // segment type; otherwise they come from the last node and the route is drawn.
        if (this.model.GetLastIndex() == -1)
        {
            this.State.SetCurrentState(this.model.GetSelectedPoint());
            this.State.Mode = this.model.GetSelectedSegmentType();
        }
        else
        {
            AppContext.MainWindow.SetP3Available(true);
            this.State.SetCurrentState(this.model.Nodes[this.model.GetLastIndex()].State);
            this.model.RenderRoute();
        }
        AppContext.MainWindow.ApplyViewFilter(this.State.Mode);
    }


    /// <summary>
    /// Switches off P1 and P3 and clears the label and base layers, leaving nothing of this mode
    /// drawn.
    /// </summary>
    internal override void Exit()
    {
        AppContext.MainWindow.SetP1Available(false);
        AppContext.MainWindow.SetP3Available(false);
        this.model.ClearVisual(AppContext.labelLayer);
        this.model.ClearVisual(AppContext.baseLayer);
    }


    internal override void HandleEvent(ConstantKind kind)
    {
        if (this.model.GetLastIndex() != -1)
        {
            this.State.SetCurrentState(this.model.Nodes[this.model.GetLastIndex()].State);
            // Once the route has nodes, a quality-line request is turned into a volume-line view
            // whenever the last node's RegionCode is not 4, and the mode is left unchanged.
            if (this.model.Nodes[this.model.GetLastIndex()].State.RegionCode != 4 && kind == ConstantKind.Xconst)
            {
                AppContext.MainWindow.ApplyViewFilter(ConstantKind.Vconst);
                return;
            }
        }
        // The base layer is cleared after the mode change so the old line is not left on screen.
        this.State.ChangeMode(kind);
        this.model.ClearVisual(AppContext.baseLayer);
    }


    /// <summary>
    /// Order matters: the state is adjusted to the new diagram before the route and the guide line
    /// are redrawn on its axes.
    /// </summary>
    internal override void SetAxisKind(DiagramKind kind)
    {
        this.State.UpdateForDiagram(kind);
        this.model.RenderRoute();
        this.SyncSelection();
    }


    internal override void SelectPoint(SteamState state)
    {
        this.State.HandleStateChange(state);
        // A RegionCode of 0 switches P1 off; any other code switches it on.
        if (this.State.GetCurrentState().RegionCode == 0)
        {
            AppContext.MainWindow.SetP1Available(false);
        }
        else
        {
            AppContext.MainWindow.SetP1Available(true);
        }
        this.SyncSelection();
    }


    /// <summary>
    /// Draws a line from the route's last node to the current state, only in ConstantKind.All mode
    /// and only when the route has at least one node.
    /// </summary>
    private void SyncSelection()
    {
        int index = this.model.GetLastIndex();
        if (this.State.Mode == ConstantKind.All && index >= 0)
        {
            this.State.DrawLineToPoint(this.model.Nodes[this.model.GetLastIndex()].State);
        }
    }


    internal override int HitTestIndex(Point point)
    {
        return this.State.FindNearestPointIndex(point);
    }


    internal override int HitTestSegment(Point point)
    {
        return this.model.FindNodeAt(point);
    }


    internal override int HitTestHandle(Point point)
    {
        return this.model.FindControlPointAt(point);
    }


    /// <summary>
    /// Returns the model's own list, not a copy, so changes by the caller reach the model.
    /// </summary>
    internal override List<SteamState> GetVisiblePoints()
    {
        return this.model.drawnNodes;
    }


    internal override List<SteamState> GetSelectedPoints()
    {
        return this.model.drawnControlPoints;
    }


    internal override System.Windows.Input.Cursor GetHoverCursor()
    {
        return this.State.GetCursor();
    }


    /// <summary>
    /// Each setter below forwards the two chart coordinates to State and then calls SyncSelection
    /// so the guide line follows the new state.
    /// </summary>
    internal override void SetStateByPressureOnTemperatureLine(double x, double y)
    {
        this.State.SetStateByPressureOnTemperatureLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByPressureOnEnthalpyLine(double x, double y)
    {
        this.State.SetStateByPressureOnEnthalpyLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByPressureOnEntropyLine(double x, double y)
    {
        this.State.SetStateByPressureOnEntropyLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByPressureOnVolumeLine(double x, double y)
    {
        this.State.SetStateByPressureOnVolumeLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByTemperatureOnEnthalpyLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnEnthalpyLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByTemperatureOnEntropyLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnEntropyLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByTemperatureOnVolumeLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnVolumeLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByEnthalpyOnEntropyLine(double x, double y)
    {
        this.State.SetStateByEnthalpyOnEntropyLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateOnEnthalpyLineByVolume(double x, double y)
    {
        this.State.SetStateOnEnthalpyLineByVolume(x, y);
        this.SyncSelection();
    }


    internal override void SetStateOnEntropyLineByVolume(double x, double y)
    {
        this.State.SetStateOnEntropyLineByVolume(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByPressureOnQualityLine(double x, double y)
    {
        this.State.SetStateByPressureOnQualityLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByTemperatureOnQualityLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnQualityLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByEnthalpyOnQualityLine(double x, double y)
    {
        this.State.SetStateByEnthalpyOnQualityLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByEntropyOnQualityLine(double x, double y)
    {
        this.State.SetStateByEntropyOnQualityLine(x, y);
        this.SyncSelection();
    }


    internal override void SetStateByVolumeOnQualityLine(double x, double y)
    {
        this.State.SetStateByVolumeOnQualityLine(x, y);
        this.SyncSelection();
    }


    /// <summary>
    /// The step methods move the current state one step in a direction through State, then resync
    /// the guide line.
    /// </summary>
    internal override void StepLeft()
    {
        this.State.StepLeft();
        this.SyncSelection();
    }


    internal override void StepRight()
    {
        this.State.StepRight();
        this.SyncSelection();
    }


    internal override void StepUp()
    {
        this.State.StepUp();
        this.SyncSelection();
    }


    internal override void StepDown()
    {
        this.State.StepDown();
        this.SyncSelection();
    }


    /// <summary>
    /// Adds the current state as a node. The first node only resets the constant kind; printing and
    /// the slide panel are enabled only once a route has two or more nodes.
    /// </summary>
    internal override void Save()
    {
        this.model.AddNode(this.State);
        this.model.RenderRoute();
        if (this.model.GetLastIndex() > 0)
        {
            AppContext.MainWindow.SetPrintEnabled(true);
            AppContext.MainWindow.SetP2Available(true);
        }
        else
        {
            // With a single node, the current mode is replayed through HandleEvent so the
            // quality-line rule is checked against that node.
            this.HandleEvent(this.State.Mode);
            AppContext.MainWindow.SetP2Available(false);
        }
        this.SyncSelection();
    }


    internal override void Load()
    {
        // Removes the last node; with one node or none left, printing and P2 are switched off, and
        // the mode is always replayed so the view matches the new last node.
        this.model.RemoveLastNode();
        this.model.RenderRoute();
        if (this.model.GetLastIndex() <= 0)
        {
            AppContext.MainWindow.SetPrintEnabled(false);
            AppContext.MainWindow.SetP2Available(false);
        }
        this.HandleEvent(this.State.Mode);
        this.SyncSelection();
    }
}


internal sealed class VisualHostPanel : Panel
{
    /// <summary>
    /// VisualChildrenCount and GetVisualChild read this list, so it must match the children
    /// registered through AddVisual and RemoveVisual.
    /// </summary>
    internal List<Visual> visuals = new List<Visual>();

    /// <summary>
    /// Reused across calls; HitTestGeometry returns this same list, so a later call clears a result
    /// a caller may still hold.
    /// </summary>
    private List<DrawingVisual> hitResults = new List<DrawingVisual>();


    public VisualHostPanel()
    {
    }


    protected override Visual GetVisualChild(int index)
    {
        return this.visuals[index];
    }


    protected override int VisualChildrenCount
    {
        get
        {
            return this.visuals.Count;
        }
    }


    /// <summary>
    /// Registers the visual as both a visual and a logical child, and keeps the list in step so WPF
    /// can enumerate it.
    /// </summary>
    internal void AddVisual(Visual visual)
    {
        this.visuals.Add(visual);
        this.AddVisualChild(visual);
        this.AddLogicalChild(visual);
    }


    internal void RemoveVisual(Visual visual)
    {
        this.visuals.Remove(visual);
        this.RemoveVisualChild(visual);
        this.RemoveLogicalChild(visual);
    }


    /// <summary>
    /// Returns the topmost visual under the point, or null when nothing is hit or the hit visual is
    /// not a DrawingVisual.
    /// </summary>
    internal DrawingVisual HitTestVisual(Point point)
    {
        HitTestResult result = VisualTreeHelper.HitTest(this, point);
        if (result == null)
        {
            return null;
        }
        return result.VisualHit as DrawingVisual;
    }


    internal List<DrawingVisual> HitTestGeometry(Geometry geometry)
    {
        this.hitResults.Clear();
        GeometryHitTestParameters parameters = new GeometryHitTestParameters(geometry);
        HitTestResultCallback callback = new HitTestResultCallback(this.OnHitTestResult);
        VisualTreeHelper.HitTest(this, null, callback, parameters);
        return this.hitResults;
    }


    /// <summary>
    /// Keeps only DrawingVisuals lying fully inside the test geometry and returns Continue so every
    /// visual is visited; the cast holds because the test uses geometry parameters.
    /// </summary>
    private HitTestResultBehavior OnHitTestResult(HitTestResult result)
    {
        GeometryHitTestResult geometryResult = (GeometryHitTestResult)result;
        DrawingVisual visual = result.VisualHit as DrawingVisual;
        if (visual != null && geometryResult.IntersectionDetail == IntersectionDetail.FullyInside)
        {
            this.hitResults.Add(visual);
        }
        return HitTestResultBehavior.Continue;
    }
}
