/*
 * Defines how a line of constant steam quality is drawn and edited on the charts: its pen, its
 * cursor, and how arrays of SteamState points along it are cut, densified and joined. Quality
 * stays fixed from the given state while SteamSegments interpolates the other properties. Point
 * arrays are treated as ordered by rising pressure, Connect walks temperature instead, and
 * Simplify and Connect add exact points where specific volume falls below 0.1, 0.01 and
 * SteamConstants.ChartMinimumVolume.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Collections.Generic;

internal sealed class QualityLineStyle : ChartStyleBase
{
    // Methods
    public QualityLineStyle()
    {
    }

    internal override Pen GetPen()
    {
        return SelectionPen;
    }

    /// <summary>
    /// The current item's quality is read separately for each test; at quality 0.5 the first test
    /// fails and the second holds, giving SizeNWSE, while any diagram other than enthalpy-entropy
    /// gets ScrollNS whatever the quality.
    /// </summary>
    internal override Cursor GetCursor(DiagramKind kind)
    {
        if (kind == DiagramKind.EnthalpyEntropy)
        {
            if ((AppContext.GetCurrentItem().Quality < 0.36))
            {
                return Cursors.ScrollNS;
            }
            else if ((AppContext.GetCurrentItem().Quality < 0.57))
            {
                return Cursors.SizeNWSE;
            }
            else
            {
                return Cursors.ScrollWE;
            }

        }
        else
        {
            return Cursors.ScrollNS;
        }

    }
    internal override SteamState[] BuildBaseLine(SteamState state)
    {
        return SteamSegments.BuildQualitySegments(state.Quality);
    }

    /// <summary>
    /// Returns the part of points between the two pressures, in rising order whatever the order of
    /// start and end: a state interpolated at the lower pressure, the original points above it,
    /// then a state interpolated at the higher pressure. For pressures 100, 200, 300, 400 with
    /// start 350 and end 150, it yields states at 150, 200, 300 and 350. If no point exceeds the
    /// lower pressure the result is empty; if none exceeds the higher, the tail runs uncut to the
    /// last point.
    /// </summary>
    internal override SteamState[] BuildPath(SteamState[] points, SteamState start, SteamState end)
    {
        double low = start.Pressure;
        double high = end.Pressure;
        if ((low > high))
        {
            low = end.Pressure;
            high = start.Pressure;
        }

        bool started = false;
        SteamState first = points[0];
        List<SteamState> result = new List<SteamState>();
        for (int index = 0; (index < points.Length); index++)
        {
            if (((low < points[index].Pressure) && !started))
            {
                // первое значение реза
                if ((index > 0))
                {
                    // ищем по точкам
                    first = StateAtPressure(points, points[index - 1], low);
                }

                result.Add(first);
                started = true;
            }

            if (started)
            {
                // Checked on the same pass that opened the cut, so when one step past the first
                // point jumps over both pressures the result holds just the two interpolated ends.
                if (((high < points[index].Pressure) && (index > 0)))
                {
                    // второе значение реза
                    SteamState last = StateAtPressure(points, points[index - 1], high);
                    result.Add(last);
                    break;
                }

                result.Add(points[index]);
            }

        }

        return result.ToArray();
    }

    /// <summary>
    /// Clamps by pressure only: a point below the first pressure or above the last snaps to that
    /// end, and anything between, or any point when the array is null or empty, comes back
    /// unchanged.
    /// </summary>
    internal override SteamState FindNearest(SteamState[] points, SteamState point)
    {
        if (((points != null) && (points.Length > 0)))
        {
            if ((point.Pressure < points[0].Pressure))
            {
                return points[0];
            }

            if ((point.Pressure > points[points.Length - 1].Pressure))
            {
                return points[points.Length - 1];
            }

        }

        return point;
    }

    /// <summary>
    /// Yields null for fewer than two points. The running pressure starts at the first point's
    /// pressure and is never reset to a reached point; before each next point it adds interpolated
    /// states at steps of 100 below 1000, 1000 below 10000, 10000 below 100000 and 100000 above.
    /// From 800 to a next point at 2500 it gives first, 800, 900, 1000, 2000, then the next point,
    /// and the following interval resumes at 3000.
    /// </summary>
    internal override SteamState[] Smooth(SteamState[] points)
    {
        // не меняет значения на бегущих полосах
        if (((points == null) || (points.Length <= 1)))
        {
            return null;
        }

        SteamState first = points[0];
        double quality = first.Quality;
        List<SteamState> result = new List<SteamState>();
        SteamState current = new SteamState();
        double pressure = first.Pressure;
        result.Add(first);
        for (int index = 1; (index <= (points.Length - 1)); index++)
        {
            SteamState next = points[index];
            while ((pressure < next.Pressure))
            {
                current = SteamSegments.InterpolateQualitySegmentsByPressure(points, quality, pressure);
                result.Add(current);
                if ((pressure < 1000))
                {
                    pressure = (pressure + 100);
                }
                else if ((pressure < 10000))
                {
                    pressure = (pressure + 1000);
                }
                else if ((pressure < 100000))
                {
                    pressure = (pressure + 10000);
                }
                else
                {
                    pressure = (pressure + 100000);
                }

            }

            result.Add(next);
        }

        return result.ToArray();
    }

    internal override SteamState[] Simplify(SteamState[] points)
    {
        // УЧИТЫВАЕТ БЕГУЩИЕ ПОЛОСЫ
        // расчитывает значения для  бегущих полос
        if (((points == null) || (points.Length <= 1)))
        {
            return null;
        }

        SteamState first = points[0];
        double quality = first.Quality;
        List<SteamState> result = new List<SteamState>();
        SteamState current = new SteamState();
        double pressure = first.Pressure;
        // Each threshold is a specific volume where an exact point is inserted; band indexes the
        // next threshold still to be crossed, starting past any the first point is already below.
        double[] thresholds = new double[] {
            0.1,
            0.01,
            SteamConstants.ChartMinimumVolume};
        int band = 0;
        if (first.SpecificVolume < thresholds[1])
        {
            band = 2;
        }
        else if (first.SpecificVolume < thresholds[0])
        {
            band = 1;
        }

        result.Add(first);
        for (int index = 1; index <= points.Length - 1; index++)
        {
            SteamState next = points[index];
            while (pressure < next.Pressure)
            {
                current = SteamSegments.InterpolateQualitySegmentsByPressure(points, quality, pressure);
                // At most one threshold is handled per step: with band 0 and an interpolated
                // volume of 0.08, a state at exactly 0.1 is added before the current one and band
                // moves to 1.
                if (current.SpecificVolume < thresholds[band])
                {
                    result.Add(SteamSegments.InterpolateQualitySegmentsByVolume(points, quality, thresholds[band]));
                    band++;
                }

                result.Add(current);
                if (pressure < 1000)
                {
                    pressure = pressure + 100;
                }
                else if (pressure < 10000)
                {
                    pressure = pressure + 1000;
                }
                else if (pressure < 100000)
                {
                    pressure = pressure + 10000;
                }
                else
                {
                    pressure = pressure + 100000;
                }

            }

            result.Add(next);
        }

        return result.ToArray();
    }

    /// <summary>
    /// Steps temperature by 1 from the lower to the higher end with exact states at both ends, then
    /// reverses when from is the hotter state so the result runs from from to to. From 120 to 117.5
    /// it computes 117.5, 118.5, 119.5 and 120, returned as 120, 119.5, 118.5, 117.5.
    /// </summary>
    internal override SteamState[] Connect(SteamState from, SteamState to)
    {
        List<SteamState> result = new List<SteamState>();
        double quality = from.Quality;
        SteamState[] segments = SteamSegments.BuildQualitySegments(quality);
        double step = 1;
        double low = from.Temperature;
        double high = to.Temperature;
        bool reversed = false;
        if (low > high)
        {
            low = to.Temperature;
            high = from.Temperature;
            reversed = true;
        }

        SteamState first = SteamSegments.InterpolateQualitySegmentsByTemperature(segments, quality, low);
        result.Add(first);
        double[] thresholds = new double[] {
            0.1,
            0.01,
            SteamConstants.ChartMinimumVolume};
        int band = 0;
        if (first.SpecificVolume < thresholds[1])
        {
            band = 2;
        }
        else if (first.SpecificVolume < thresholds[0])
        {
            band = 1;
        }

        double temperature = (low + step);
        while (temperature < high)
        {
            SteamState current = SteamSegments.InterpolateQualitySegmentsByTemperature(segments, quality, temperature);
            if (current.SpecificVolume < thresholds[band])
            {
                result.Add(SteamSegments.InterpolateQualitySegmentsByVolume(segments, quality, thresholds[band]));
                band++;
            }

            result.Add(current);
            temperature = temperature + step;
        }

        SteamState last = SteamSegments.InterpolateQualitySegmentsByTemperature(segments, quality, high);
        result.Add(last);
        if (reversed)
        {
            result.Reverse();
        }

        return result.ToArray();
    }

    /// <summary>
    /// Keeps only segment states strictly between the two temperatures, in the segments' own order;
    /// the end states themselves are excluded, and equal temperatures give an empty array.
    /// </summary>
    internal override SteamState[] Interpolate(SteamState from, SteamState to)
    {
        // для бегущей линии
        List<SteamState> result = new List<SteamState>();
        double quality = from.Quality;
        SteamState[] segments = SteamSegments.BuildQualitySegments(quality);
        double low = from.Temperature;
        double high = to.Temperature;
        if (low > high)
        {
            low = to.Temperature;
            high = from.Temperature;
        }

        foreach (SteamState segment in segments)
        {
            if ((segment.Temperature > low) && (segment.Temperature < high))
            {
                result.Add(segment);
            }

        }

        return result.ToArray();
    }

    /// <summary>
    /// Rebuilds the full line for the state's quality and reads it back at the state's pressure,
    /// giving the on-line state at that same pressure.
    /// </summary>
    internal override SteamState GetNeighbor(SteamState state)
    {
        return SteamSegments.InterpolateQualitySegmentsByPressure(BuildBaseLine(state), state.Quality, state.Pressure);
    }

    internal override SteamState StateAtPressure(SteamState[] points, SteamState point, double value)
    {
        return SteamSegments.InterpolateQualitySegmentsByPressure(points, point.Quality, value);
    }

    internal override SteamState StateAtTemperature(SteamState[] points, SteamState point, double value)
    {
        return SteamSegments.InterpolateQualitySegmentsByTemperature(points, point.Quality, value);
    }

    internal override SteamState StateAtEnthalpy(SteamState[] points, SteamState point, double value)
    {
        return SteamSegments.InterpolateQualitySegmentsByEnthalpy(points, point.Quality, value);
    }

    internal override SteamState StateAtEntropy(SteamState[] points, SteamState point, double value)
    {
        return SteamSegments.InterpolateQualitySegmentsByEntropy(points, point.Quality, value);
    }

    internal override SteamState StateAtVolume(SteamState[] points, SteamState point, double value)
    {
        return SteamSegments.InterpolateQualitySegmentsByVolume(points, point.Quality, value);
    }

    internal override SteamState StateAtQuality(SteamState[] points, SteamState point, double value)
    {
        new ScaleUnsupportedError(MinMaxQuery.Vconst__getMinMax);
        return new SteamState();
    }
}
