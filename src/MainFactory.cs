/*
 * Holds the five chart views with their isoline layers and draws the chosen chart into visuals
 * hosted by the main window. The DiagramContext constructor attaches three visuals, builds one
 * axis view per chart and one layer from each view; SetDiagramKind makes one pair current and
 * redraws, and SetGridOption sets a family flag and redraws. Each axis view, while its base
 * constructor runs, turns the shared region edges and corners into frozen geometries through its
 * own ToPoint, so every chart's region map is built once in that chart's coordinates. The derived
 * views supply the scale between states and chart points and draw the axis labels for a zoom
 * level.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using NorriVio.DiagramHS.v2_4;

internal sealed class DiagramContext
{
    /// <summary>
    /// The current view and layer stay null until SetDiagramKind runs; Redraw uses both, so
    /// SetGridOption must not be called before the first SetDiagramKind.
    /// </summary>
    internal CoordinateAxisBase ActiveAxis;
    internal HsAxis HsView;
    internal TsAxis TsView;
    internal PsAxis PsView;
    internal PtAxis PtView;
    internal PvAxis PvView;
    internal GeometryLayerBase GridLayer;
    internal GeometryLayerBase HsLayer;
    internal GeometryLayerBase TsLayer;
    internal GeometryLayerBase PsLayer;
    internal GeometryLayerBase PtLayer;
    internal GeometryLayerBase PvLayer;
    internal WinMain Window;
    /// <summary>
    /// MainVisual holds the chart, LabelVisual the horizontal labels and VerticalLabelVisual the
    /// vertical ones; each is redrawn whole through RenderOpen.
    /// </summary>
    internal DrawingVisual MainVisual = new DrawingVisual();
    internal DrawingVisual LabelVisual = new DrawingVisual();
    internal DrawingVisual VerticalLabelVisual = new DrawingVisual();
    /// <summary>
    /// One flag per EnumSetka value, passed to DrawLayers, which reads the first six.
    /// </summary>
    internal bool[] EnabledLayers = new bool[Enum.GetValues(typeof(EnumSetka)).Length];

    internal DiagramContext(WinMain h)
    {
        Window = h;
        // The three visuals go to the chart surface, the top bar and the side bar, where Redraw
        // and the label methods of the axis views render into them.
        h.ChartSurface.AddVisual(MainVisual);
        h.TopBar.AddVisual(LabelVisual);
        h.SideBar.AddVisual(VerticalLabelVisual);
        // Each view's base constructor builds its region geometries here, so all five maps exist
        // before any chart is chosen; the first view built also fills the static region-edge
        // cache.
        HsView = new HsAxis(this);
        TsView = new TsAxis(this);
        PsView = new PsAxis(this);
        PtView = new PtAxis(this);
        PvView = new PvAxis(this);
        // Each layer is given the view of the same chart, the pairing SetDiagramKind relies on.
        HsLayer = new HsIsolineLayer(HsView);
        TsLayer = new TsIsolineLayer(TsView);
        PsLayer = new PsIsolineLayer(PsView);
        PtLayer = new PtIsolineLayer(PtView);
        PvLayer = new PvIsolineLayer(PvView);
        // Only family 5, stroked with the violet pen, starts shown; the other flags stay false.
        EnabledLayers[5] = true;
    }

    /// <summary>
    /// Makes the axis view and the isoline layer of the chart current and redraws the chart. Each
    /// layer was built from the axis view of the same chart in the constructor.
    /// </summary>
    internal void SetDiagramKind(DiagramKind kind)
    {
        // A kind with no case here keeps the current view and layer and only redraws.
        switch (kind)
        {
            case DiagramKind.EnthalpyEntropy:
                ActiveAxis = HsView;
                GridLayer = HsLayer;
                break;
            case DiagramKind.TemperatureEntropy:
                ActiveAxis = TsView;
                GridLayer = TsLayer;
                break;
            case DiagramKind.PressureEntropy:
                ActiveAxis = PsView;
                GridLayer = PsLayer;
                break;
            case DiagramKind.PressureTemperature:
                ActiveAxis = PtView;
                GridLayer = PtLayer;
                break;
            case DiagramKind.PressureVolume:
                ActiveAxis = PvView;
                GridLayer = PvLayer;
                break;
        }
        Redraw();
    }

    internal void SetGridOption(EnumSetka element, bool show)
    {
        // The enum value is the flag index, which is also the family index DrawLayers tests.
        EnabledLayers[(int)element] = show;
        Redraw();
    }

    /// <summary>
    /// Draws in the order the print path uses: the region map of the axis view, then the enabled
    /// isoline families of the layer.
    /// </summary>
    private void Redraw()
    {
        // RenderOpen replaces what MainVisual held before; the drawing is committed when the
        // context is disposed at the end of the using block.
        using (DrawingContext dc = MainVisual.RenderOpen())
        {
            // The region map goes first so the isolines are stroked over its fills.
            ActiveAxis.RenderGrid(dc);
            GridLayer.DrawLayers(dc, EnabledLayers);
        }
    }
}

internal abstract partial class CoordinateAxisBase
{
    protected DiagramContext Context;
    internal DiagramKind Kind;
    internal string TitleText;
    internal string UnitText;
    /// <summary>
    /// In the derived views these equal the base value steps of the horizontal and vertical labels,
    /// for example 0.25 and 200 in HsAxis.
    /// </summary>
    internal double MinStep;
    internal double MaxStep;

    internal abstract void DrawLabels(int level, double width);
    internal abstract void DrawVerticalLabels(int level, double height, double start);
    internal abstract Point ToPoint(StateVector vector);
    internal abstract Point ToPoint(SteamState state);
    internal abstract Point[] ToPoints(SteamState[] states);
    internal abstract Point[] ToPointsReversed(SteamState[] states);
    internal abstract SteamState ToDataPoint(Point point);
    internal abstract Segment[] GetTickSegments(SteamState state);

    /// <summary>
    /// BasePen outlines the five region fills; RedBrush fills the corner dots.
    /// </summary>
    internal Pen BasePen = new Pen(Brushes.LightGray, 0.7);
    internal SolidColorBrush RedBrush = new SolidColorBrush(Colors.Red);
    internal SolidColorBrush CyanBrush = new SolidColorBrush(Colors.LightCyan);
    internal SolidColorBrush PeachBrush = new SolidColorBrush(Colors.PapayaWhip);
    internal SolidColorBrush SandBrush = new SolidColorBrush(Colors.Moccasin);
    internal SolidColorBrush YellowBrush = new SolidColorBrush(Colors.LightYellow);
    internal SolidColorBrush CreamBrush = new SolidColorBrush(Colors.FloralWhite);
    /// <summary>
    /// These hold what the Build methods below put in them: MinorTickGeometry is region 1,
    /// LabelGeometry region 2, CurveGeometry region 3, BandGeometry region 4, MarkerGeometry region
    /// 5, and MajorTickGeometry the corner dots.
    /// </summary>
    internal StreamGeometry MajorTickGeometry = new StreamGeometry();
    internal StreamGeometry MinorTickGeometry = new StreamGeometry();
    internal StreamGeometry LabelGeometry = new StreamGeometry();
    internal StreamGeometry CurveGeometry = new StreamGeometry();
    internal StreamGeometry BandGeometry = new StreamGeometry();
    internal StreamGeometry MarkerGeometry = new StreamGeometry();

    internal CoordinateAxisBase(DiagramContext h)
    {
        Context = h;
        // The Build methods call the abstract ToPoint before the derived constructor body runs, so
        // ToPoint must use only the state given and constants, not fields the derived constructor
        // sets.
        BuildMajorTicks();
        BuildMinorTicks();
        BuildLabels();
        BuildCurves();
        BuildBands();
        BuildMarkers();
    }

    /// <summary>
    /// The outlines of the regions 1 to 5, computed once for all axis views. Each edge joins two
    /// corners of SteamConstants.AllRegions() along the constant the style of its kind holds; the
    /// edge between regions 2 and 3 follows the B23 boundary.
    /// </summary>
    private static SteamState[][][] regionEdges;

    private static SteamState[][][] GetRegionEdges()
    {
        // The first call computes the edges and later calls return the same arrays to every view;
        // they hold states, not points, so each view projects them in its own scale.
        if (regionEdges == null)
        {
            // Regions 2 and 3 share this one array; BuildOutline only reads it, since
            // ToPointsReversed writes into a new array.
            SteamState[] boundary23 = BuildBoundary23();
            regionEdges = new SteamState[][][]
            {
                new SteamState[][]
                {
                    Edge(ConstantKind.Pconst, SteamConstants.RegionOneAt273, SteamConstants.RegionOneAt623),
                    Edge(ConstantKind.Tconst, SteamConstants.RegionOneAt623, SteamConstants.SaturationAt623),
                    Edge(ConstantKind.Xconst, SteamConstants.SaturationAt623, SteamConstants.SaturationVaporLow),
                    Edge(ConstantKind.Tconst, SteamConstants.SaturationVaporLow, SteamConstants.RegionOneAt273)
                },
                new SteamState[][]
                {
                    Edge(ConstantKind.Xconst, SteamConstants.SaturationVaporTriple, SteamConstants.SaturationAt623Alt),
                    boundary23,
                    Edge(ConstantKind.Pconst, SteamConstants.RegionTwoAt863, SteamConstants.RegionTwoAt1073),
                    Edge(ConstantKind.Tconst, SteamConstants.RegionTwoAt1073, SteamConstants.RegionTwoLowPressure),
                    Edge(ConstantKind.Pconst, SteamConstants.RegionTwoLowPressure, SteamConstants.SaturationVaporTriple)
                },
                new SteamState[][]
                {
                    Edge(ConstantKind.Pconst, SteamConstants.RegionOneAt623, SteamConstants.RegionTwoAt863),
                    boundary23,
                    Edge(ConstantKind.Xconst, SteamConstants.SaturationAt623Alt, SteamConstants.CriticalPointWater),
                    Edge(ConstantKind.Xconst, SteamConstants.SaturationAt623, SteamConstants.CriticalPointWater),
                    Edge(ConstantKind.Tconst, SteamConstants.SaturationAt623, SteamConstants.RegionOneAt623)
                },
                new SteamState[][]
                {
                    Edge(ConstantKind.Xconst, SteamConstants.SaturationVaporLow, SteamConstants.CriticalPointWater),
                    Edge(ConstantKind.Xconst, SteamConstants.SaturationVaporTriple, SteamConstants.CriticalPointWater),
                    Edge(ConstantKind.Pconst, SteamConstants.SaturationVaporTriple, SteamConstants.SaturationVaporLow)
                },
                new SteamState[][]
                {
                    Edge(ConstantKind.Tconst, SteamConstants.RegionTwoLowPressure, SteamConstants.RegionTwoHighPressure),
                    Edge(ConstantKind.Pconst, SteamConstants.RegionTwoHighPressure, SteamConstants.RegionTwoAt2273),
                    Edge(ConstantKind.Tconst, SteamConstants.RegionTwoAt2273, SteamConstants.RegionFiveAt2273),
                    Edge(ConstantKind.Pconst, SteamConstants.RegionFiveAt2273, SteamConstants.RegionTwoLowPressure)
                }
            };
        }
        return regionEdges;
    }

    /// <summary>
    /// The line of the style from one state to another, at the first state's constant.
    /// </summary>
    private static SteamState[] Edge(ConstantKind kind, SteamState from, SteamState to)
    {
        return LineStyleRegistry.GetLineStyle(kind).Connect(from, to);
    }

    /// <summary>
    /// The B23 boundary from the saturation line at 623.15 K up to 100 MPa, in 1 MPa steps,
    /// evaluated as SteamSegments evaluates its 2/3 crossings.
    /// </summary>
    private static SteamState[] BuildBoundary23()
    {
        List<SteamState> states = new List<SteamState>();
        // Steps 1 MPa upward from the start pressure while below the end pressure, each with the
        // boundary temperature at that pressure, then appends the end corner itself, so the line
        // ends on it even when the span is not a whole number of steps. A start of 16.5 MPa and an
        // end of 100 MPa would give 16.5, 17.5, …, 99.5 MPa and then 100 MPa.
        for (double pressure = SteamConstants.SaturationAt623Alt.Pressure; pressure < SteamConstants.RegionTwoAt863.Pressure; pressure += 1000000d)
            states.Add(RegionTwoProperties.StateByPressureTemperature(pressure, SteamFormulas.BoundaryTemperatureFromPressure(pressure)));
        states.Add(SteamConstants.RegionTwoAt863);
        return states.ToArray();
    }

    /// <summary>
    /// The thirteen region corners of SteamConstants.AllRegions(), as dots of radius 1.
    /// </summary>
    private void BuildMajorTicks()
    {
        using (StreamGeometryContext context = MajorTickGeometry.Open())
        {
            foreach (SteamState state in SteamConstants.AllRegions())
            {
                Point point = ToPoint(state);
                // Each dot is a closed, filled figure of two half-circle arcs, from one unit left
                // of the point to one unit right and back.
                context.BeginFigure(new Point(point.X - 1d, point.Y), true, true);
                context.ArcTo(new Point(point.X + 1d, point.Y), new Size(1d, 1d), 0d, false, SweepDirection.Clockwise, false, false);
                context.ArcTo(new Point(point.X - 1d, point.Y), new Size(1d, 1d), 0d, false, SweepDirection.Clockwise, false, false);
            }
        }
        // Freezing makes the geometry read-only, so it cannot change after it is built.
        MajorTickGeometry.Freeze();
    }

    /// <summary>
    /// Region 1 outline; the four methods below do the same for regions 2 to 5, into the geometry
    /// RenderGrid fills with the matching brush.
    /// </summary>
    private void BuildMinorTicks()
    {
        BuildOutline(MinorTickGeometry, GetRegionEdges()[0]);
    }

    private void BuildLabels()
    {
        BuildOutline(LabelGeometry, GetRegionEdges()[1]);
    }

    private void BuildCurves()
    {
        BuildOutline(CurveGeometry, GetRegionEdges()[2]);
    }

    private void BuildBands()
    {
        BuildOutline(BandGeometry, GetRegionEdges()[3]);
    }

    private void BuildMarkers()
    {
        BuildOutline(MarkerGeometry, GetRegionEdges()[4]);
    }

    /// <summary>
    /// Joins the edges into one closed, filled figure in this chart's coordinates. An edge is
    /// taken in reverse when its last point lies nearer the end of the outline so far.
    /// </summary>
    private void BuildOutline(StreamGeometry geometry, SteamState[][] edges)
    {
        // The first edge keeps its stored order and sets where the outline starts; only later
        // edges may be turned. Each edge must hold at least one state, because the index of its
        // last point would otherwise be −1.
        List<Point> outline = new List<Point>(ToPoints(edges[0]));
        for (int i = 1; i < edges.Length; i++)
        {
            Point end = outline[outline.Count - 1];
            Point[] points = ToPoints(edges[i]);
            // Example: the outline so far ends at (100, 50) and the next edge runs from (300, 50)
            // to (101, 50); its last point is nearer, so it is appended reversed, starting at
            // (101, 50).
            if ((points[points.Length - 1] - end).Length < (points[0] - end).Length)
                points = ToPointsReversed(edges[i]);
            outline.AddRange(points);
        }
        using (StreamGeometryContext context = geometry.Open())
        {
            // The figure starts at the first point and PolyLineTo repeats it, giving a zero-length
            // first segment; the closed flag joins the last point back to the first.
            context.BeginFigure(outline[0], true, true);
            context.PolyLineTo(outline, true, true);
        }
        geometry.Freeze();
    }

    /// <summary>
    /// Draws the regions 1 to 5, each filled with its own brush and outlined with the base pen,
    /// and the region corners on top.
    /// </summary>
    internal virtual void RenderGrid(DrawingContext dc)
    {
        // Later fills paint over earlier ones where regions overlap, and the corners are drawn
        // last with no outline so they sit on top.
        dc.DrawGeometry(CyanBrush, BasePen, MinorTickGeometry);
        dc.DrawGeometry(PeachBrush, BasePen, LabelGeometry);
        dc.DrawGeometry(SandBrush, BasePen, CurveGeometry);
        dc.DrawGeometry(YellowBrush, BasePen, BandGeometry);
        dc.DrawGeometry(CreamBrush, BasePen, MarkerGeometry);
        dc.DrawGeometry(RedBrush, null, MajorTickGeometry);
    }

    /// <summary>
    /// Gives the index in SteamConstants.AllRegions() of the corner within the hit tolerance of the
    /// point on both axes; the last one wins, and -1 means none.
    /// </summary>
    internal int HitTestVertex(Point point)
    {
        List<SteamState> corners = SteamConstants.AllRegions();
        int index = -1;
        for (int i = 0; i < corners.Count; i++)
        {
            Point corner = ToPoint(corners[i]);
            // A square box test, strict on both axes, against the shared hit tolerance; each
            // corner is projected afresh on every call.
            if (Math.Abs(point.X - corner.X) < AppContext.hitTolerance && Math.Abs(point.Y - corner.Y) < AppContext.hitTolerance)
                index = i;
        }
        return index;
    }

    protected static FormattedText CreateLabel(string text, FlowDirection direction)
    {
        // Labels are 12-unit black text whose culture and typeface names come from StringTable.
        return new FormattedText(text,
            CultureInfo.GetCultureInfo(StringTable.Get(369356454)),
            direction,
            new Typeface(StringTable.Get(369356434)),
            12d,
            Brushes.Black);
    }
}

internal sealed class HsAxis : CoordinateAxisBase
{
    internal HsAxis(DiagramContext h) : base(h)
    {
        Kind = DiagramKind.EnthalpyEntropy;
        // HsAxis and PsAxis both plot entropy across and use the same title entry.
        TitleText = StringTable.Get(369356317);
        UnitText = StringTable.Get(369356524);
        MinStep = 0.25;
        MaxStep = 200d;
    }

    internal override void DrawLabels(int level, double width)
    {
        Context.Window.HeaderText.Text = TitleText;
        // At width 1320 the offset is 0 and the base step is 20 positions, the span ToPoint gives
        // to 250 entropy units, labelled as 0.25; the offset grows with the width.
        double offset = 10d * width / 1320d - 10d;
        double value = 0d;
        double position = 0d;
        double valueStep = 0.25;
        double positionStep = width / 66d;
        bool fineFormat = false;
        // Lower levels get coarser labels: below 5 each label covers eight base steps, below 20
        // four, below 35 two, and from 35 on one step with the fine format. Example: width 1320
        // and level 10 give labels 0, 1, 2, … 16 at positions 0, 80, … 1280.
        if (level < 5)
        {
            valueStep *= 8d;
            positionStep *= 8d;
        }
        else if (level < 20)
        {
            valueStep *= 4d;
            positionStep *= 4d;
        }
        else if (level < 35)
        {
            valueStep *= 2d;
            positionStep *= 2d;
        }
        else
        {
            fineFormat = true;
        }
        using (DrawingContext dc = Context.LabelVisual.RenderOpen())
        {
            for (; position < width; value += valueStep, position += positionStep)
            {
                string format = fineFormat ? StringTable.Get(369356473) : StringTable.Get(369356444);
                dc.DrawText(CreateLabel(value.ToString(format), FlowDirection.LeftToRight), new Point(position + offset, 2d));
            }
        }
    }

    internal override void DrawVerticalLabels(int level, double height, double start)
    {
        Context.Window.FooterText.Text = UnitText;
        // Labels start at start and move up by decreasing position while it stays above 0.
        double offset = -10d * height / 1320d - 7d;
        double value = 0d;
        double position = start;
        double valueStep = 200d;
        // At height 1320 the base step is 20 positions, which ToPoint gives to 200000 enthalpy
        // units, labelled as 200. Below level 5 a label covers four steps, below 25 two.
        double positionStep = height / 66d;
        if (level < 5)
        {
            valueStep *= 4d;
            positionStep *= 4d;
        }
        else if (level < 25)
        {
            valueStep *= 2d;
            positionStep *= 2d;
        }
        using (DrawingContext dc = Context.VerticalLabelVisual.RenderOpen())
        {
            for (; position > 0d; value += valueStep, position -= positionStep)
            {
                // With right-to-left flow the origin is the text's right edge, so the labels line
                // up on the right at x 36.
                dc.DrawText(CreateLabel(value.ToString(StringTable.Get(369356421)), FlowDirection.RightToLeft), new Point(36d, position + offset));
            }
        }
    }

    internal override Point ToPoint(StateVector vector)
    {
        // Same scaling as the SteamState overload, with Rate across and Offset up.
        return new Point(vector.Rate * 0.08 + 10d, 880d - vector.Offset * 0.0001 - 10d);
    }

    internal override Point ToPoint(SteamState state)
    {
        // x = entropy × 0.08 + 10 and y = 870 − enthalpy × 0.0001, so y falls as enthalpy rises.
        // Example: entropy 6000 and enthalpy 2800000 give (490, 590).
        return new Point(state.Entropy * 0.08 + 10d, 880d - state.Enthalpy * 0.0001 - 10d);
    }

    internal override Point[] ToPoints(SteamState[] states)
    {
        Point[] points = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
            points[i] = ToPoint(states[i]);
        return points;
    }

    internal override Point[] ToPointsReversed(SteamState[] states)
    {
        Point[] points = new Point[states.Length];
        // Fills the result from the end, so the first state lands last; the input array is left as
        // it is.
        for (int i = 0; i < states.Length; i++)
            points[states.Length - 1 - i] = ToPoint(states[i]);
        return points;
    }

    internal override SteamState ToDataPoint(Point point)
    {
        // Reads enthalpy as (880 − Y) × 10000 and entropy as X × 12.5 and looks the state up from
        // that pair; the point (490, 590) gives 2900000 and 6125.
        double enthalpy = (880d - point.Y) * 10000d;
        double entropy = point.X * 12.5;
        return SteamProperties.FindRegionByEnthalpyEntropy(enthalpy, entropy);
    }

    internal override Segment[] GetTickSegments(SteamState state)
    {
        // Hands SegmentBuilder the two properties this chart plots.
        return SegmentBuilder.CombineEnthalpyEntropy(state.Enthalpy, state.Entropy);
    }
}

internal sealed class PsAxis : CoordinateAxisBase
{
    internal PsAxis(DiagramContext h) : base(h)
    {
        Kind = DiagramKind.PressureEntropy;
        TitleText = StringTable.Get(369356317);
        UnitText = StringTable.Get(369356146);
        MinStep = 0.25;
        MaxStep = 2.5;
    }

    internal override void DrawLabels(int level, double width)
    {
        Context.Window.HeaderText.Text = TitleText;
        double offset = 10d * width / 1320d - 10d;
        double value = 0d;
        double position = 0d;
        double valueStep = 0.25;
        double positionStep = width / 66d;
        bool fineFormat = false;
        if (level < 5)
        {
            valueStep *= 8d;
            positionStep *= 8d;
        }
        else if (level < 20)
        {
            valueStep *= 4d;
            positionStep *= 4d;
        }
        else if (level < 35)
        {
            valueStep *= 2d;
            positionStep *= 2d;
        }
        else
        {
            fineFormat = true;
        }
        using (DrawingContext dc = Context.LabelVisual.RenderOpen())
        {
            for (; position < width; value += valueStep, position += positionStep)
            {
                string format = fineFormat ? StringTable.Get(369356473) : StringTable.Get(369356444);
                dc.DrawText(CreateLabel(value.ToString(format), FlowDirection.LeftToRight), new Point(position + offset, 2d));
            }
        }
    }

    internal override void DrawVerticalLabels(int level, double height, double start)
    {
        Context.Window.FooterText.Text = UnitText;
        double offset = -10d * height / 1320d - 7d;
        double value = 0d;
        double position = start;
        double valueStep = 2.5;
        double positionStep = height / 66d;
        bool fineFormat = false;
        if (level < 5)
        {
            valueStep *= 4d;
            positionStep *= 4d;
        }
        else if (level < 25)
        {
            valueStep *= 2d;
            positionStep *= 2d;
        }
        else
        {
            fineFormat = true;
        }
        using (DrawingContext dc = Context.VerticalLabelVisual.RenderOpen())
        {
            for (; position > 0d; value += valueStep, position -= positionStep)
            {
                // From level 25 on, a different StringTable format is used for the finer steps.
                string format = fineFormat ? StringTable.Get(369356444) : StringTable.Get(369356421);
                dc.DrawText(CreateLabel(value.ToString(format), FlowDirection.RightToLeft), new Point(36d, position + offset));
            }
        }
    }

    internal override Point ToPoint(StateVector vector)
    {
        // Rate across and Magnitude up, with the same scaling as the SteamState overload.
        return new Point(vector.Rate * 0.08 + 10d, 880d - vector.Magnitude * 8e-06 - 10d);
    }

    internal override Point ToPoint(SteamState state)
    {
        // y = 870 − pressure × 8e-6, so 10 MPa (1e7) gives y 790; 2.5 MPa is 20 positions, the
        // base vertical label step at height 1320.
        return new Point(state.Entropy * 0.08 + 10d, 880d - state.Pressure * 8e-06 - 10d);
    }

    internal override Point[] ToPoints(SteamState[] states)
    {
        Point[] points = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
            points[i] = ToPoint(states[i]);
        return points;
    }

    internal override Point[] ToPointsReversed(SteamState[] states)
    {
        Point[] points = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
            points[states.Length - 1 - i] = ToPoint(states[i]);
        return points;
    }

    internal override SteamState ToDataPoint(Point point)
    {
        // 125000 is 1 / 8e-6, the pressure per position; Y 790 gives 90 × 125000 = 11250000.
        double pressure = (880d - point.Y) * 125000d;
        double entropy = point.X * 12.5;
        return SteamProperties.FindRegionByPressureEntropy(pressure, entropy);
    }

    internal override Segment[] GetTickSegments(SteamState state)
    {
        return SegmentBuilder.CombinePressureEntropy(state.Pressure, state.Entropy);
    }
}

internal sealed class PtAxis : CoordinateAxisBase
{
    internal PtAxis(DiagramContext h) : base(h)
    {
        Kind = DiagramKind.PressureTemperature;
        TitleText = StringTable.Get(369356119);
        // PtAxis shares the unit entry of PsAxis, as both plot pressure up.
        UnitText = StringTable.Get(369356146);
        MinStep = 40d;
        MaxStep = 2.5;
    }

    internal override void DrawLabels(int level, double width)
    {
        Context.Window.HeaderText.Text = TitleText;
        double offset = 10d * width / 1320d - 10d;
        double value = 0d;
        double position = 0d;
        // At width 1320 the base step of 20 positions is 40 kelvin at ToPoint's 0.5 per kelvin.
        // There is no fine format here; every level uses the same format entry.
        double valueStep = 40d;
        double positionStep = width / 66d;
        if (level < 5)
        {
            valueStep *= 8d;
            positionStep *= 8d;
        }
        else if (level < 20)
        {
            valueStep *= 4d;
            positionStep *= 4d;
        }
        else if (level < 35)
        {
            valueStep *= 2d;
            positionStep *= 2d;
        }
        using (DrawingContext dc = Context.LabelVisual.RenderOpen())
        {
            for (; position < width; value += valueStep, position += positionStep)
            {
                dc.DrawText(CreateLabel(value.ToString(StringTable.Get(369356421)), FlowDirection.LeftToRight), new Point(position + offset, 2d));
            }
        }
    }

    internal override void DrawVerticalLabels(int level, double height, double start)
    {
        Context.Window.FooterText.Text = UnitText;
        double offset = -10d * height / 1320d - 7d;
        double value = 0d;
        double position = start;
        double valueStep = 2.5;
        double positionStep = height / 66d;
        bool fineFormat = false;
        if (level < 5)
        {
            valueStep *= 4d;
            positionStep *= 4d;
        }
        else if (level < 25)
        {
            valueStep *= 2d;
            positionStep *= 2d;
        }
        else
        {
            fineFormat = true;
        }
        using (DrawingContext dc = Context.VerticalLabelVisual.RenderOpen())
        {
            for (; position > 0d; value += valueStep, position -= positionStep)
            {
                string format = fineFormat ? StringTable.Get(369356444) : StringTable.Get(369356421);
                dc.DrawText(CreateLabel(value.ToString(format), FlowDirection.RightToLeft), new Point(36d, position + offset));
            }
        }
    }

    internal override Point ToPoint(StateVector vector)
    {
        return new Point((vector.Scale - 273.15) * 0.5 + 10d, 880d - vector.Magnitude * 8e-06 - 10d);
    }

    internal override Point ToPoint(SteamState state)
    {
        // x = (T − 273.15) × 0.5 + 10, so 273.15 K sits at x 10 and 473.15 K at 110.
        return new Point((state.Temperature - 273.15) * 0.5 + 10d, 880d - state.Pressure * 8e-06 - 10d);
    }

    internal override Point[] ToPoints(SteamState[] states)
    {
        Point[] points = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
            points[i] = ToPoint(states[i]);
        return points;
    }

    internal override Point[] ToPointsReversed(SteamState[] states)
    {
        Point[] points = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
            points[states.Length - 1 - i] = ToPoint(states[i]);
        return points;
    }

    internal override SteamState ToDataPoint(Point point)
    {
        double pressure = (880d - point.Y) * 125000d;
        // Reads temperature as X × 2 + 273.15 and pressure as PsAxis does, then finds the region
        // from that pair.
        double temperature = point.X * 2d + 273.15;
        return SteamProperties.FindRegion(pressure, temperature);
    }

    internal override Segment[] GetTickSegments(SteamState state)
    {
        // Hands SegmentBuilder the pressure and temperature this chart plots.
        return SegmentBuilder.CombinePressureTemperature(state.Pressure, state.Temperature);
    }
}
