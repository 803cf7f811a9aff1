using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;

internal abstract partial class ChartStyleBase
{
    // visual resource
    protected Brush BackgroundBrush;
    protected Brush GridBrush;
    protected Brush AxisBrush;
    protected Brush TextBrush;
    protected Brush HighlightBrush;
    protected Brush FillBrush;
    protected Brush AccentBrush;
    protected Pen GridPen;
    protected Pen AxisPen;
    protected Pen CurvePen;
    protected Pen DashedPen;
    protected Pen MarkerPen;
    protected Pen SelectionPen;
    protected Pen OutlinePen;
    internal bool IsEnabled;

    internal abstract Pen GetPen();
    internal abstract Cursor GetCursor(DiagramKind kind);
    internal abstract SteamState[] BuildBaseLine(SteamState fix);
    internal abstract SteamState[] BuildPath(SteamState[] collection, SteamState first, SteamState last);
    internal abstract SteamState FindNearest(SteamState[] collect, SteamState fix);
    internal abstract SteamState[] Smooth(SteamState[] collection);
    internal abstract SteamState[] Simplify(SteamState[] collection);
    internal abstract SteamState[] Connect(SteamState first, SteamState last);
    internal abstract SteamState[] Interpolate(SteamState fix, SteamState last);
    internal abstract SteamState GetNeighbor(SteamState value);
    internal abstract SteamState StateAtPressure(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState StateAtTemperature(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState StateAtEnthalpy(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState StateAtEntropy(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState StateAtVolume(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState StateAtQuality(SteamState[] collect, SteamState value, double factor);

    /// <summary>
    /// Styles come fully initialized from construction, because InitializeStyle runs here before
    /// DefaultChartStyle's empty constructor body.
    /// </summary>
    internal ChartStyleBase()
    {
        InitializeStyle();
    }

    /// <summary>
    /// Each pen wraps the brush created just before it, so the opacity set on a brush also applies
    /// to that pen. The pairs follow the kinds in LineStyleRegistry order, P, T, h, s, v, x and All,
    /// and the six constant kinds take the colours of their grid families (Blue, Red, Indigo,
    /// Black, Green, Violet in EnumSetka order), so a moving line matches its grid. All has no
    /// grid family and takes OrangeRed. All pens are 1.0 wide, so they stand out from the 0.3 grid.
    /// </summary>
    private void InitializeStyle()
    {
        BackgroundBrush = new SolidColorBrush(Colors.Blue);
        GridPen = new Pen(BackgroundBrush, 1.0);
        GridBrush = new SolidColorBrush(Colors.Red);
        AxisPen = new Pen(GridBrush, 1.0);
        AxisBrush = new SolidColorBrush(Colors.Indigo);
        CurvePen = new Pen(AxisBrush, 1.0);
        TextBrush = new SolidColorBrush(Colors.Black);
        DashedPen = new Pen(TextBrush, 1.0);
        HighlightBrush = new SolidColorBrush(Colors.Green);
        MarkerPen = new Pen(HighlightBrush, 1.0);
        FillBrush = new SolidColorBrush(Colors.DarkViolet);
        SelectionPen = new Pen(FillBrush, 1.0);
        AccentBrush = new SolidColorBrush(Colors.OrangeRed);
        OutlinePen = new Pen(AccentBrush, 1.0);
        // Styles draw at half opacity on screen. The print paths clone the pen and set the clone's
        // brush opacity to 1, so these shared brushes stay translucent.
        BackgroundBrush.Opacity = 0.5;
        GridBrush.Opacity = 0.5;
        AxisBrush.Opacity = 0.5;
        TextBrush.Opacity = 0.5;
        HighlightBrush.Opacity = 0.5;
        FillBrush.Opacity = 0.5;
        AccentBrush.Opacity = 0.5;
    }
}

internal sealed partial class DefaultChartStyle : ChartStyleBase
{
    public DefaultChartStyle()
    {
    }

    internal override Pen GetPen()
    {
        return OutlinePen;
    }

    /// <summary>
    /// With nothing held constant the point moves freely in both chart directions, so every chart
    /// kind gets the four-way cursor.
    /// </summary>
    internal override Cursor GetCursor(DiagramKind kind)
    {
        return Cursors.SizeAll;
    }

    /// <summary>
    /// The All kind has no constant line, so there is no base line: the result is null, which
    /// FindNearest, Smooth, Simplify and the curve drawing all take as nothing to draw.
    /// </summary>
    internal override SteamState[] BuildBaseLine(SteamState fix)
    {
        return null;
    }

    /// <summary>
    /// There is no base line to cut, so the collection comes back as it was given.
    /// </summary>
    internal override SteamState[] BuildPath(SteamState[] collection, SteamState first, SteamState last)
    {
        return collection;
    }

    /// <summary>
    /// There is no line to snap to, so the state stays where it is.
    /// </summary>
    internal override SteamState FindNearest(SteamState[] collect, SteamState fix)
    {
        return fix;
    }

    /// <summary>
    /// A straight segment needs no inserted points, so the collection comes back as it was given.
    /// </summary>
    internal override SteamState[] Smooth(SteamState[] collection)
    {
        return collection;
    }

    internal override SteamState[] Simplify(SteamState[] collection)
    {
        return collection;
    }

    /// <summary>
    /// An All segment is a straight line on the chart between its two end states. CycleSlideMode
    /// interpolates the marker along it, and the route draws it as a two-point polyline.
    /// </summary>
    internal override SteamState[] Connect(SteamState first, SteamState last)
    {
        return new SteamState[] { first, last };
    }

    /// <summary>
    /// A straight segment has no vertices strictly between its ends, so there are no control
    /// points.
    /// </summary>
    internal override SteamState[] Interpolate(SteamState fix, SteamState last)
    {
        return new SteamState[0];
    }

    /// <summary>
    /// Recomputes the state from its enthalpy and entropy, the pair the start state and the h-s
    /// free move use, so a loaded point is placed from two of its own properties.
    /// </summary>
    internal override SteamState GetNeighbor(SteamState value)
    {
        return SteamProperties.FindRegionByEnthalpyEntropy(value.Enthalpy, value.Entropy);
    }

    /// <summary>
    /// The per-segment queries move a state along a constant line, which the All kind does not
    /// have. Each one constructs the error object, which throws, so the returns are never reached.
    /// </summary>
    internal override SteamState StateAtPressure(SteamState[] collect, SteamState value, double factor)
    {
        new ScaleUnsupportedError(MinMaxQuery.All__getMinMax);
        return new SteamState();
    }

    internal override SteamState StateAtTemperature(SteamState[] collect, SteamState value, double factor)
    {
        new ScaleUnsupportedError(MinMaxQuery.All__getMinMax);
        return new SteamState();
    }

    internal override SteamState StateAtEnthalpy(SteamState[] collect, SteamState value, double factor)
    {
        new ScaleUnsupportedError(MinMaxQuery.All__getMinMax);
        return new SteamState();
    }

    internal override SteamState StateAtEntropy(SteamState[] collect, SteamState value, double factor)
    {
        new ScaleUnsupportedError(MinMaxQuery.All__getMinMax);
        return new SteamState();
    }

    internal override SteamState StateAtVolume(SteamState[] collect, SteamState value, double factor)
    {
        new ScaleUnsupportedError(MinMaxQuery.All__getMinMax);
        return new SteamState();
    }

    internal override SteamState StateAtQuality(SteamState[] collect, SteamState value, double factor)
    {
        new ScaleUnsupportedError(MinMaxQuery.All__getMinMax);
        return new SteamState();
    }
}

/// <summary>
/// The plain viewing mode (panel P1): the state point moves on the line of the chosen constant
/// kind. It forwards to its own State as CycleEditMode does, but it has no route.
/// </summary>
internal sealed partial class DefaultViewMode : ViewModeBase
{
    public DefaultViewMode()
    {
    }

    /// <summary>
    /// Gives the renderer its start state and draws the cursor layers.
    /// </summary>
    internal override void Enter()
    {
        this.State.ResetToDefaultState();
    }

    /// <summary>
    /// The default mode draws no route or guide line, so it leaves nothing behind to clear. The
    /// curve and cursor layers are shared, and the next mode redraws them.
    /// </summary>
    internal override void Exit()
    {
    }

    /// <summary>
    /// Checks the constant-kind radios for the kind this mode holds.
    /// </summary>
    internal override void Update()
    {
        AppContext.MainWindow.ApplyViewFilter(this.State.Mode);
    }

    internal override void HandleEvent(ConstantKind kind)
    {
        this.State.ChangeMode(kind);
    }

    internal override void SetAxisKind(DiagramKind kind)
    {
        this.State.UpdateForDiagram(kind);
    }

    internal override void SelectPoint(SteamState state)
    {
        this.State.HandleStateChange(state);
    }

    internal override int HitTestIndex(Point point)
    {
        return this.State.FindNearestPointIndex(point);
    }

    /// <summary>
    /// There are no route nodes in this mode, so nothing is hit.
    /// </summary>
    internal override int HitTestSegment(Point point)
    {
        return -1;
    }

    /// <summary>
    /// There are no route control points in this mode, so nothing is hit.
    /// </summary>
    internal override int HitTestHandle(Point point)
    {
        return -1;
    }

    internal override List<SteamState> GetVisiblePoints()
    {
        return new List<SteamState>();
    }

    internal override List<SteamState> GetSelectedPoints()
    {
        return new List<SteamState>();
    }

    internal override Cursor GetHoverCursor()
    {
        return this.State.GetCursor();
    }

    /// <summary>
    /// The info window's two-value calculations: each builds the line of one of the two values and
    /// finds the state on it at the other value.
    /// </summary>
    internal override void SetStateByPressureOnTemperatureLine(double x, double y)
    {
        this.State.SetStateByPressureOnTemperatureLine(x, y);
    }

    internal override void SetStateByPressureOnEnthalpyLine(double x, double y)
    {
        this.State.SetStateByPressureOnEnthalpyLine(x, y);
    }

    internal override void SetStateByPressureOnEntropyLine(double x, double y)
    {
        this.State.SetStateByPressureOnEntropyLine(x, y);
    }

    internal override void SetStateByPressureOnVolumeLine(double x, double y)
    {
        this.State.SetStateByPressureOnVolumeLine(x, y);
    }

    internal override void SetStateByTemperatureOnEnthalpyLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnEnthalpyLine(x, y);
    }

    internal override void SetStateByTemperatureOnEntropyLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnEntropyLine(x, y);
    }

    internal override void SetStateByTemperatureOnVolumeLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnVolumeLine(x, y);
    }

    internal override void SetStateByEnthalpyOnEntropyLine(double x, double y)
    {
        this.State.SetStateByEnthalpyOnEntropyLine(x, y);
    }

    internal override void SetStateOnEnthalpyLineByVolume(double x, double y)
    {
        this.State.SetStateOnEnthalpyLineByVolume(x, y);
    }

    internal override void SetStateOnEntropyLineByVolume(double x, double y)
    {
        this.State.SetStateOnEntropyLineByVolume(x, y);
    }

    internal override void SetStateByPressureOnQualityLine(double x, double y)
    {
        this.State.SetStateByPressureOnQualityLine(x, y);
    }

    internal override void SetStateByTemperatureOnQualityLine(double x, double y)
    {
        this.State.SetStateByTemperatureOnQualityLine(x, y);
    }

    internal override void SetStateByEnthalpyOnQualityLine(double x, double y)
    {
        this.State.SetStateByEnthalpyOnQualityLine(x, y);
    }

    internal override void SetStateByEntropyOnQualityLine(double x, double y)
    {
        this.State.SetStateByEntropyOnQualityLine(x, y);
    }

    internal override void SetStateByVolumeOnQualityLine(double x, double y)
    {
        this.State.SetStateByVolumeOnQualityLine(x, y);
    }

    internal override void StepLeft()
    {
        this.State.StepLeft();
    }

    internal override void StepRight()
    {
        this.State.StepRight();
    }

    internal override void StepUp()
    {
        this.State.StepUp();
    }

    internal override void StepDown()
    {
        this.State.StepDown();
    }

    /// <summary>
    /// Save adds a route node in the editing mode. The default mode has no route, so there is no
    /// node to add and the route is left alone.
    /// </summary>
    internal override void Save()
    {
    }

    /// <summary>
    /// Load removes the last route node in the editing mode. The default mode has no route, so
    /// there is no node to remove and the route is left alone.
    /// </summary>
    internal override void Load()
    {
    }
}

/// <summary>
/// Base for interaction modes. Every derived mode gets its own DiagramRenderer instance through the
/// State field initializer.
/// </summary>
internal abstract class ViewModeBase
{
    internal abstract void Enter();
    internal abstract void Exit();
    internal abstract void Update();
    internal abstract void HandleEvent(ConstantKind kind);
    internal abstract void SetAxisKind(DiagramKind kind);
    internal abstract void SelectPoint(SteamState state);
    internal abstract int HitTestIndex(Point point);
    internal abstract int HitTestSegment(Point point);
    internal abstract int HitTestHandle(Point point);
    internal abstract List<SteamState> GetVisiblePoints();
    internal abstract List<SteamState> GetSelectedPoints();
    internal abstract Cursor GetHoverCursor();
    internal abstract void SetStateByPressureOnTemperatureLine(double x, double y);
    internal abstract void SetStateByPressureOnEnthalpyLine(double x, double y);
    internal abstract void SetStateByPressureOnEntropyLine(double x, double y);
    internal abstract void SetStateByPressureOnVolumeLine(double x, double y);
    internal abstract void SetStateByTemperatureOnEnthalpyLine(double x, double y);
    internal abstract void SetStateByTemperatureOnEntropyLine(double x, double y);
    internal abstract void SetStateByTemperatureOnVolumeLine(double x, double y);
    internal abstract void SetStateByEnthalpyOnEntropyLine(double x, double y);
    internal abstract void SetStateOnEnthalpyLineByVolume(double x, double y);
    internal abstract void SetStateOnEntropyLineByVolume(double x, double y);
    internal abstract void SetStateByPressureOnQualityLine(double x, double y);
    internal abstract void SetStateByTemperatureOnQualityLine(double x, double y);
    internal abstract void SetStateByEnthalpyOnQualityLine(double x, double y);
    internal abstract void SetStateByEntropyOnQualityLine(double x, double y);
    internal abstract void SetStateByVolumeOnQualityLine(double x, double y);
    internal abstract void StepLeft();
    internal abstract void StepRight();
    internal abstract void StepUp();
    internal abstract void StepDown();
    internal abstract void Save();
    internal abstract void Load();

    /// <summary>
    /// A field initializer, so it runs before the ViewModeBase constructor body and before any
    /// derived constructor.
    /// </summary>
    internal DiagramRenderer State = new DiagramRenderer();

    protected ViewModeBase()
    {
    }
}
