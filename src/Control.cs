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
    internal abstract SteamState[] SplitPath(SteamState fix);
    internal abstract SteamState[] BuildPath(SteamState[] collection, SteamState first, SteamState last);
    internal abstract SteamState FindNearest(SteamState[] collect, SteamState fix);
    internal abstract SteamState[] Smooth(SteamState[] collection);
    internal abstract SteamState[] Simplify(SteamState[] collection);
    internal abstract SteamState[] Connect(SteamState first, SteamState last);
    internal abstract SteamState[] Interpolate(SteamState fix, SteamState last);
    internal abstract SteamState GetNeighbor(SteamState value);
    internal abstract SteamState ScaleSegment(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState OffsetSegment(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState RotateSegment(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState MirrorSegment(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState StretchSegment(SteamState[] collect, SteamState value, double factor);
    internal abstract SteamState ClampSegment(SteamState[] collect, SteamState value, double factor);

    /// <summary>
    /// Styles come fully initialized from construction, because InitializeStyle runs here before
    /// DefaultChartStyle's empty constructor body.
    /// </summary>
    internal ChartStyleBase()
    {
        InitializeStyle();
    }
}

internal sealed partial class DefaultChartStyle : ChartStyleBase
{
    public DefaultChartStyle()
    {
    }
}

internal sealed partial class DefaultViewMode : ViewModeBase
{
    public DefaultViewMode()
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
    internal abstract void MoveBy(double x, double y);
    internal abstract void ResizeBy(double x, double y);
    internal abstract void ZoomAt(double x, double y);
    internal abstract void PanTo(double x, double y);
    internal abstract void RotateBy(double x, double y);
    internal abstract void SkewBy(double x, double y);
    internal abstract void ScaleTo(double x, double y);
    internal abstract void BeginDrag(double x, double y);
    internal abstract void EndDrag(double x, double y);
    internal abstract void DragTo(double x, double y);
    internal abstract void DrawOverlay(double x, double y);
    internal abstract void DrawGuides(double x, double y);
    internal abstract void DrawHandles(double x, double y);
    internal abstract void DrawSelection(double x, double y);
    internal abstract void DrawPreview(double x, double y);
    internal abstract void Commit();
    internal abstract void Cancel();
    internal abstract void Undo();
    internal abstract void Redo();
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
