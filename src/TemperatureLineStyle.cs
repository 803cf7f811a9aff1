/*
 * Describes how a constant-temperature line behaves on the chart: most methods keep a reference
 * state's temperature fixed and locate states along SteamSegments' temperature segments by
 * entropy, pressure, enthalpy, volume or quality. BuildBaseLine supplies the segment array that
 * the other methods receive as cpin or startP. BuildPath, FindNearest, Smooth and Simplify read
 * that array as running from the highest entropy at index 0 to the lowest at the end. Smooth,
 * Simplify and Connect add states every 50 entropy units, and Simplify and Connect also add the
 * states where specific volume reaches 0.01, 0.1 and 1.
 */
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

internal sealed class TemperatureLineStyle : ChartStyleBase
{
    public TemperatureLineStyle()
    {
    }

    #region Функции получения свойств из базового класса

    internal override Pen GetPen()
    {
        return AxisPen;
    }

    /// <summary>
    /// Pressure-entropy, pressure-temperature and pressure-volume diagrams get the vertical scroll
    /// cursor; every other kind gets the horizontal one.
    /// </summary>
    internal override Cursor GetCursor(DiagramKind _or)
    {
        if (_or == DiagramKind.PressureEntropy)
        {
            return Cursors.ScrollNS;
        }
        if (_or == DiagramKind.PressureTemperature)
        {
            return Cursors.ScrollNS;
        }
        if (_or == DiagramKind.PressureVolume)
        {
            return Cursors.ScrollNS;
        }

        return Cursors.ScrollWE;
    }

    #endregion Функции получения свойств из базового класса

    #region Функции работы с коллекцией SteamState
    /// <summary>
    /// Only the temperature of wind is used; its other properties do not affect the segments.
    /// </summary>
    internal override SteamState[] BuildBaseLine(SteamState wind)
    {
        return SteamSegments.BuildTemperatureSegments(wind.Temperature);
    }

    /// <summary>
    /// Cuts the part of cpin between the two entropies, with interpolated ends. For entropies
    /// {8000,6000,4000,2000} and ends 5000 and 7000 it returns states at 7000, 6000 and 5000. If
    /// every state lies above the higher entropy, the result is empty.
    /// </summary>
    internal override SteamState[] BuildPath(SteamState[] cpin, SteamState cp0, SteamState cp1)
    {
        double val0, val1;
        val0 = cp0.Entropy;
        val1 = cp1.Entropy;
        if (val0 > val1)
        {
            val0 = cp1.Entropy;
            val1 = cp0.Entropy;
        }

        bool isAdd = false;
        SteamState cpt = cpin[0];
        List<SteamState> outArr = new List<SteamState>();
        for (int i = 0; i < cpin.Length; i++)
        {
            if (val1 > cpin[i].Entropy && !isAdd)
            {
                // At i == 0, cpt is still cpin[0], so the path starts at that state rather than at
                // an interpolated one.
                if (i > 0)
                {
                    cpt = StateAtEntropy(cpin, cpin[i - 1], val1);
                }

                outArr.Add(cpt);
                isAdd = true;
            }

            if (isAdd)
            {
                if (val0 > cpin[i].Entropy && i > 0)
                {
                    SteamState cps = StateAtEntropy(cpin, cpin[i - 1], val0);
                    outArr.Add(cps);
                    break;
                }
                outArr.Add(cpin[i]);
            }
        }

        return outArr.ToArray();
    }

    /// <summary>
    /// Clamps only by entropy: a target below the last state's entropy returns the last state, and
    /// one above the first state's entropy returns the first. Any target in between, or a null or
    /// empty array, comes back unchanged, not projected onto the line.
    /// </summary>
    internal override SteamState FindNearest(SteamState[] cpin, SteamState ptarget)
    {
        if (cpin != null && cpin.Length > 0)
        {
            if (ptarget.Entropy < cpin[cpin.Length - 1].Entropy)
            {
                return cpin[cpin.Length - 1];
            }
            if (ptarget.Entropy > cpin[0].Entropy)
            {
                return cpin[0];
            }
        }
        return ptarget;
    }
    #endregion Функции работы с коллекцией SteamState

    #region Функции вывода координат VisiblePoints
    /// <summary>
    /// Walks from the last, lowest-entropy state toward index 0. Before each input state it inserts
    /// interpolated states at the end entropy, +50, +100 and so on, as long as these stay below
    /// that state's entropy. The output therefore runs in increasing entropy, reversing the input
    /// order.
    /// </summary>
    internal override SteamState[] Smooth(SteamState[] inP)
    {
        if (inP == null || inP.Length <= 1)
        {
            return null;
        }
        SteamState ep = inP[inP.Length - 1];
        double teta = ep.Temperature;
        List<SteamState> gpint = new List<SteamState>();
        SteamState cpt = new SteamState();
        double step = 50;
        double ys1 = ep.Entropy;
        gpint.Add(ep);
        for (int i = inP.Length - 1; i >= 0; i--)
        {
            SteamState cp = inP[i];
            while (ys1 < cp.Entropy)
            {
                cpt = SteamSegments.InterpolateTemperatureSegmentsByEntropy(inP, teta, ys1);
                gpint.Add(cpt);
                ys1 += step;
            }
            gpint.Add(cp);
        }

        return gpint.ToArray();
    }

    internal override SteamState[] Simplify(SteamState[] inP)
    {
        if (inP == null || inP.Length <= 1)
        {
            return null;
        }
        SteamState ep = inP[inP.Length - 1];
        double teta = ep.Temperature;
        List<SteamState> gpint = new List<SteamState>();
        double step = 50;
        double ys1 = ep.Entropy;
        double[] levelYs = { 0.01, 0.1, 1d, SteamConstants.ChartMaximumVolume };
        int levelInd = 0;

        // The starting level index skips levels already below the end point's specific volume.
        // With v = 0.05 only the last test holds, so index 1 (0.1) is the first level waited for.
        if (ep.SpecificVolume > levelYs[2])
        {
            levelInd = 3;
        }
        else if (ep.SpecificVolume > levelYs[1])
        {
            levelInd = 2;
        }
        else if (ep.SpecificVolume > levelYs[0])
        {
            levelInd = 1;
        }
        gpint.Add(ep);
        for (int i = inP.Length - 1; i >= 0; i--)
        {
            SteamState cp = inP[i];
            while (ys1 < cp.Entropy)
            {
                SteamState cpt = SteamSegments.InterpolateTemperatureSegmentsByEntropy(inP, teta, ys1);
                // Because levelInd advances by at most one per grid step, at most one volume-level
                // state is inserted before each 50-unit point.
                if (cpt.SpecificVolume > levelYs[levelInd])
                {
                    gpint.Add(SteamSegments.InterpolateTemperatureSegmentsByVolume(inP, teta, levelYs[levelInd]));
                    levelInd++;
                }
                gpint.Add(cpt);
                ys1 += step;
            }
            gpint.Add(cp);
        }

        return gpint.ToArray();
    }

    /// <summary>
    /// Emits points from the lower entropy to the higher one. The interpolated ends are included,
    /// with grid points at lower+50, +100 and so on. For ends 120 and 260, the grid points are 170
    /// and 220. Only cpend's entropy is used; the line keeps cpstart's temperature.
    /// </summary>
    internal override SteamState[] Connect(SteamState cpstart, SteamState cpend)
    {
        List<SteamState> gpint = new List<SteamState>();
        double teta = cpstart.Temperature;
        var tetaInArr = SteamSegments.BuildTemperatureSegments(teta);
        double step = 50;
        double ys0 = cpstart.Entropy;
        double ys1 = cpend.Entropy;
        bool rev = false;

        if (ys0 > ys1)
        {
            ys0 = cpend.Entropy;
            ys1 = cpstart.Entropy;
            rev = true;
        }
        SteamState cp = SteamSegments.InterpolateTemperatureSegmentsByEntropy(tetaInArr, teta, ys0);
        gpint.Add(cp);

        double[] levelYs = { 0.01, 0.1, 1d, SteamConstants.ChartMaximumVolume };
        int levelInd = 0;
        if (cp.SpecificVolume > levelYs[2])
        {
            levelInd = 3;
        }
        else if (cp.SpecificVolume > levelYs[1])
        {
            levelInd = 2;
        }
        else if (cp.SpecificVolume > levelYs[0])
        {
            levelInd = 1;
        }

        double ysPrev = ys0;
        double ys = ys0 + step;
        while (ys < ys1)
        {
            SteamState cpt = SteamSegments.InterpolateTemperatureSegmentsByEntropy(tetaInArr, teta, ys);
            if (cpt.SpecificVolume > levelYs[levelInd])
            {
                SteamState cpl = SteamSegments.InterpolateTemperatureSegmentsByVolume(tetaInArr, teta, levelYs[levelInd]);
                for (int i = 0; i < tetaInArr.Length; i++)
                {
                    // Segment vertices lying strictly between the last emitted entropy and the new
                    // level state are kept, so the line's corners survive between sparse grid
                    // points.
                    if (ysPrev < tetaInArr[i].Entropy && tetaInArr[i].Entropy < cpl.Entropy)
                    {
                        gpint.Add(tetaInArr[i]);
                    }
                }
                gpint.Add(cpl);
                ysPrev = cpl.Entropy;
                levelInd++;
            }
            for (int i = 0; i < tetaInArr.Length; i++)
            {
                if (ysPrev < tetaInArr[i].Entropy && tetaInArr[i].Entropy < ys)
                {
                    gpint.Add(tetaInArr[i]);
                }
            }
            gpint.Add(cpt);
            ysPrev = cpt.Entropy;
            ys += step;
        }

        for (int i = 0; i < tetaInArr.Length; i++)
        {
            if (ysPrev < tetaInArr[i].Entropy && tetaInArr[i].Entropy < ys1)
            {
                gpint.Add(tetaInArr[i]);
            }
        }
        cp = SteamSegments.InterpolateTemperatureSegmentsByEntropy(tetaInArr, teta, ys1);
        gpint.Add(cp);

        // Restores start-to-end order when cpstart had the higher entropy.
        if (rev)
        {
            gpint.Reverse();
        }
        return gpint.ToArray();
    }

    /// <summary>
    /// Returns only the segment vertices strictly between the two entropies, without the end
    /// states, in the segment array's own order whichever state comes first.
    /// </summary>
    internal override SteamState[] Interpolate(SteamState cpstart, SteamState cpend)
    {
        List<SteamState> gpint = new List<SteamState>();
        double teta = cpstart.Temperature;
        var tetaInArr = SteamSegments.BuildTemperatureSegments(teta);
        double ys0 = cpstart.Entropy;
        double ys1 = cpend.Entropy;

        if (ys0 > ys1)
        {
            ys0 = cpend.Entropy;
            ys1 = cpstart.Entropy;
        }

        foreach (var cp in tetaInArr)
        {
            if (cp.Entropy > ys0 && cp.Entropy < ys1)
            {
                gpint.Add(cp);
            }
        }

        return gpint.ToArray();
    }
    #endregion Функции вывода координат VisiblePoints

    #region Функции получения SteamState по позиции изотермы
    /// <summary>
    /// Rebuilds the isotherm from cpin's temperature and returns the state on it at cpin's entropy.
    /// </summary>
    internal override SteamState GetNeighbor(SteamState cpin)
    {
        return SteamSegments.InterpolateTemperatureSegmentsByEntropy(BuildBaseLine(cpin), cpin.Temperature, cpin.Entropy);
    }

    /// <summary>
    /// Like the other lookups below, this takes only the temperature from cpin and interpolates val
    /// along startP.
    /// </summary>
    internal override SteamState StateAtPressure(SteamState[] startP, SteamState cpin, double val)
    {
        return SteamSegments.InterpolateTemperatureSegmentsByPressure(startP, cpin.Temperature, val);
    }

    internal override SteamState StateAtTemperature(SteamState[] startP, SteamState cpin, double val)
    {
        // Constructing ScaleUnsupportedError throws, so the return below is never reached.
        new ScaleUnsupportedError(MinMaxQuery.Tconst__getMinMax);
        return new SteamState();
    }

    internal override SteamState StateAtEnthalpy(SteamState[] startP, SteamState cpin, double val)
    {
        return SteamSegments.InterpolateTemperatureSegmentsByEnthalpy(startP, cpin.Temperature, val);
    }

    internal override SteamState StateAtEntropy(SteamState[] startP, SteamState cpin, double val)
    {
        return SteamSegments.InterpolateTemperatureSegmentsByEntropy(startP, cpin.Temperature, val);
    }

    internal override SteamState StateAtVolume(SteamState[] startP, SteamState cpin, double val)
    {
        return SteamSegments.InterpolateTemperatureSegmentsByVolume(startP, cpin.Temperature, val);
    }

    internal override SteamState StateAtQuality(SteamState[] startP, SteamState cpin, double val)
    {
        return SteamSegments.InterpolateTemperatureSegmentsByQuality(startP, cpin.Temperature, val);
    }
    #endregion Функции получения SteamState по позиции изотермы
}
