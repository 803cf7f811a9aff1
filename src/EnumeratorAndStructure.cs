/*
 * Builds the six coloured families of constant-value lines once, projects them into a chart and
 * strokes the families picked by a flag array; ScaleConverter maps values to positions on a
 * piecewise scale and back. GetIsolines fills a static cache on first use through the line styles.
 * AddIsolines projects each cached line through an axis view into that family's geometry list, and
 * DrawLayers strokes the lists whose flags are set. Each brush is shared by the pen of its colour,
 * so SetOpaque and SetTranslucent change every later stroke of those pens. ScaleConverter gives
 * each decade from 0.01 to 100 the same span of 180 positions, with linear pieces below 0.01 and
 * above 100.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

internal abstract class GeometryLayerBase
{
    /// <summary>
    /// One brush per family, each wrapped by the 0.3-wide pen of the same colour below; opacity is
    /// set on the brush, so the pen follows it.
    /// </summary>
    protected Brush BlueBrush;
    protected Brush RedBrush;
    protected Brush IndigoBrush;
    protected Brush BlackBrush;
    protected Brush GreenBrush;
    protected Brush VioletBrush;
    protected Pen BluePen;
    protected Pen RedPen;
    protected Pen IndigoPen;
    protected Pen BlackPen;
    protected Pen GreenPen;
    protected Pen VioletPen;
    /// <summary>
    /// One list per family, filled by AddIsolines and stroked by DrawLayers; the list order is the
    /// flag order there.
    /// </summary>
    protected List<Geometry> BlueGeometries = new List<Geometry>();
    protected List<Geometry> RedGeometries = new List<Geometry>();
    protected List<Geometry> IndigoGeometries = new List<Geometry>();
    protected List<Geometry> BlackGeometries = new List<Geometry>();
    protected List<Geometry> GreenGeometries = new List<Geometry>();
    protected List<Geometry> VioletGeometries = new List<Geometry>();

    internal GeometryLayerBase()
    {
        InitializeBrushes();
    }

    private void InitializeBrushes()
    {
        BlueBrush = new SolidColorBrush(Colors.Blue);
        BluePen = new Pen(BlueBrush, 0.3);
        RedBrush = new SolidColorBrush(Colors.Red);
        RedPen = new Pen(RedBrush, 0.3);
        IndigoBrush = new SolidColorBrush(Colors.Indigo);
        IndigoPen = new Pen(IndigoBrush, 0.3);
        BlackBrush = new SolidColorBrush(Colors.Black);
        BlackPen = new Pen(BlackBrush, 0.3);
        GreenBrush = new SolidColorBrush(Colors.Green);
        GreenPen = new Pen(GreenBrush, 0.3);
        VioletBrush = new SolidColorBrush(Colors.DarkViolet);
        VioletPen = new Pen(VioletBrush, 0.3);
        // Lines start at half opacity; SetOpaque raises them to full and SetTranslucent sets them
        // back to 0.5.
        SetTranslucent();
    }

    internal void SetOpaque()
    {
        BlueBrush.Opacity = 1d;
        RedBrush.Opacity = 1d;
        IndigoBrush.Opacity = 1d;
        BlackBrush.Opacity = 1d;
        GreenBrush.Opacity = 1d;
        VioletBrush.Opacity = 1d;
    }

    internal void SetTranslucent()
    {
        BlueBrush.Opacity = 0.5;
        RedBrush.Opacity = 0.5;
        IndigoBrush.Opacity = 0.5;
        BlackBrush.Opacity = 0.5;
        GreenBrush.Opacity = 0.5;
        VioletBrush.Opacity = 0.5;
    }

    /// <summary>
    /// The lines of the six families, computed once and shared by the layers of all charts. Index
    /// i holds the lines of (ConstantKind)i, which is check box i. The values are a choice, kept
    /// few for a quick start-up: P 1, 2 and 5 per decade from 1 kPa to 100 MPa (16 lines),
    /// T every 100 K from 273.15 K to 2273.15 K (21), h every 500 kJ/kg from 0 to 7000 kJ/kg (15),
    /// s every 1 kJ/(kg K) from 1 to 13 kJ/(kg K) (13), v one per decade from 0.001 to
    /// 1000 m3/kg (7), x every 0.1 from 0 to 1 (11).
    /// </summary>
    private static List<SteamState[]>[] isolines;

    private static List<SteamState[]>[] GetIsolines()
    {
        // The first call fills the shared cache and later calls return it, so the lines are
        // computed once for every layer.
        if (isolines == null)
        {
            double[][] values =
            {
                new double[] { 1e3, 2e3, 5e3, 1e4, 2e4, 5e4, 1e5, 2e5, 5e5, 1e6, 2e6, 5e6, 1e7, 2e7, 5e7, 1e8 },
                Series(273.15, 100d, 21),
                Series(0d, 500000d, 15),
                Series(1000d, 1000d, 13),
                new double[] { 0.001, 0.01, 0.1, 1d, 10d, 100d, 1000d },
                Series(0d, 0.1, 11)
            };
            isolines = new List<SteamState[]>[values.Length];
            for (int family = 0; family < values.Length; family++)
            {
                isolines[family] = new List<SteamState[]>();
                // Family i uses the style of (ConstantKind)i, so the rows of values must follow
                // the order of that enum.
                ChartStyleBase style = LineStyleRegistry.GetLineStyle((ConstantKind)family);
                foreach (double value in values[family])
                {
                    // BuildBaseLine reads only the constant of its own family.
                    SteamState state = new SteamState { Pressure = value, Temperature = value, Enthalpy = value, Entropy = value, SpecificVolume = value, Quality = value };
                    // A line that comes back null is skipped, so a family can hold fewer lines
                    // than it has values.
                    SteamState[] line = style.Simplify(style.BuildBaseLine(state));
                    if (line != null)
                        isolines[family].Add(line);
                }
            }
        }
        return isolines;
    }

    private static double[] Series(double first, double step, int count)
    {
        double[] values = new double[count];
        for (int i = 0; i < count; i++)
            values[i] = first + i * step;
        return values;
    }

    /// <summary>
    /// Projects every family line through the axis view and hands it to the layer's adder as flat
    /// x,y pairs, into the list that DrawLayers draws for that family.
    /// </summary>
    protected void AddIsolines(CoordinateAxisBase axis, Action<List<Geometry>, double[]> add)
    {
        // Index i of this array is family i in GetIsolines and flag i in DrawLayers.
        List<Geometry>[] lists = { BlueGeometries, RedGeometries, IndigoGeometries, BlackGeometries, GreenGeometries, VioletGeometries };
        List<SteamState[]>[] lines = GetIsolines();
        for (int family = 0; family < lists.Length; family++)
        {
            foreach (SteamState[] line in lines[family])
            {
                Point[] points = axis.ToPoints(line);
                double[] coordinates = new double[points.Length * 2];
                for (int i = 0; i < points.Length; i++)
                {
                    // Points are flattened in order, so (x0, y0), (x1, y1) become [x0, y0, x1,
                    // y1].
                    coordinates[2 * i] = points[i].X;
                    coordinates[2 * i + 1] = points[i].Y;
                }
                add(lists[family], coordinates);
            }
        }
    }

    /// <summary>
    /// visible must hold at least six flags; flag i shows family i. Each geometry is stroked with
    /// its family pen and not filled.
    /// </summary>
    internal void DrawLayers(DrawingContext dc, bool[] visible)
    {
        if (visible[0])
        {
            foreach (Geometry geometry in BlueGeometries)
                dc.DrawGeometry(null, BluePen, geometry);
        }
        if (visible[1])
        {
            foreach (Geometry geometry in RedGeometries)
                dc.DrawGeometry(null, RedPen, geometry);
        }
        if (visible[2])
        {
            foreach (Geometry geometry in IndigoGeometries)
                dc.DrawGeometry(null, IndigoPen, geometry);
        }
        if (visible[3])
        {
            foreach (Geometry geometry in BlackGeometries)
                dc.DrawGeometry(null, BlackPen, geometry);
        }
        if (visible[4])
        {
            foreach (Geometry geometry in GreenGeometries)
                dc.DrawGeometry(null, GreenPen, geometry);
        }
        if (visible[5])
        {
            foreach (Geometry geometry in VioletGeometries)
                dc.DrawGeometry(null, VioletPen, geometry);
        }
    }
}

internal static class ScaleConverter
{
    /// <summary>
    /// Each decade from 0.01 to 100 takes 180 positions: 0.01 maps to 200, 0.1 to 380, 1 to 560, 10
    /// to 740 and 100 to 920. Below 0.01 the slope is 20000, above 100 it is 0.2, and zero or a
    /// negative value gives 0. Example: 5 gives 560 + 20 × 4 = 640.
    /// </summary>
    private static double MapToPosition(double value)
    {
        if (value > 100d)
            return 920d + 0.2 * (value - 100d);
        if (value > 10d)
            return 740d + 2d * (value - 10d);
        if (value > 1d)
            return 560d + 20d * (value - 1d);
        if (value > 0.1)
            return 380d + 200d * (value - 0.1);
        if (value > 0.01)
            return 200d + 2000d * (value - 0.01);
        if (value > 0d)
            return 20000d * value;
        return 0d;
    }

    /// <summary>
    /// Undoes MapToPosition piece by piece: 640 gives 1 + 0.05 × 80 = 5. A position at or below 0
    /// gives 0.
    /// </summary>
    private static double MapToValue(double position)
    {
        if (position > 920d)
            return 100d + 5d * (position - 920d);
        if (position > 740d)
            return 10d + 0.5 * (position - 740d);
        if (position > 560d)
            return 1d + 0.05 * (position - 560d);
        if (position > 380d)
            return 0.1 + 0.005 * (position - 380d);
        if (position > 200d)
            return 0.01 + 0.0005 * (position - 200d);
        if (position > 0d)
            return 5e-05 * position;
        return 0d;
    }

    /// <summary>
    /// Nine values per decade: 0 to 9 give 0 to 0.009, 10 to 18 give 0.01 to 0.09, 19 to 27 give
    /// 0.1 to 0.9, 28 to 36 give 1 to 9, 37 to 45 give 10 to 90, and 46 on give 100, 200 and
    /// upward. Example: 30 gives 1 + (30 − 28) × 1 = 3.
    /// </summary>
    internal static double IndexToValue(int index)
    {
        if (index > 45)
            return 100d + (index - 45 - 1) * 100d;
        if (index > 36)
            return 10d + (index - 36 - 1) * 10d;
        if (index > 27)
            return 1d + (index - 27 - 1) * 1d;
        if (index > 18)
            return 0.1 + (index - 18 - 1) * 0.1;
        if (index > 9)
            return 0.01 + (index - 9 - 1) * 0.01;
        return index * 0.001;
    }

    internal static double ToValue(double position)
    {
        return MapToValue(position);
    }

    internal static double ToPosition(double value)
    {
        return MapToPosition(value);
    }

    internal static double PositionSpan(double first, double second)
    {
        // Ordering the pair first makes the span the same in either order and never negative; 1
        // and 10 give 740 − 560 = 180.
        double low = second > first ? first : second;
        double high = second > first ? second : first;
        return MapToPosition(high) - MapToPosition(low);
    }

    internal static double PositionFraction(double low, double high, double value)
    {
        // Where value lies between low and high on the scale, 0 at low and 1 at high. Example: low
        // 1, high 10, value 5 gives (640 − 560) / 180 ≈ 0.444. If low and high map to the same
        // position the divisor is zero and the double result is infinite or NaN.
        double start = ToPosition(low);
        double end = ToPosition(high);
        double position = ToPosition(value);
        return (position - start) / (end - start);
    }

    internal static double InterpolateValue(double low, double high, double fraction)
    {
        // Works in positions, not values: fraction 0.5 between 0.1 and 10 lands at (380 + 740) / 2
        // = 560, which reads back as 1 rather than 5.05.
        double start = ToPosition(low);
        double end = ToPosition(high);
        return ToValue(fraction * (end - start) + start);
    }
}
