using System.Collections.Generic;
using System.Windows;

/// <summary>
/// Drag mode that slides the marker along the selected route segment. It works out a fraction from
/// 0 to 1 between the segment's start and end. At either end the selection moves on to the
/// neighbouring segment.
/// </summary>
sealed class SliderDragTool : ViewModeBase
{
    internal RouteEditor timeline;
    /// <summary>
    /// Edge latches: newAssumtion blocks stepping forward after stepping back, and topAssumption
    /// does the reverse. Both clear only once the fraction is strictly between 0.01 and 0.99.
    /// Without this, a marker resting near an end would hop through segments on every event.
    /// </summary>
    bool newAssumtion;
    bool topAssumption;
    internal bool lockZeroMode;
    internal bool lockTsMode;
    internal bool lockPsMode;
    internal bool lockPtMode;
    internal bool lockPvMode;

    /// <summary>
    /// Last fraction along the current segment, from 0 at SegmentStart to 1 at SegmentEnd.
    /// SetAxisKind reuses it to interpolate every property when the axes change.
    /// </summary>
    private double zwi;

    internal SliderDragTool(RouteEditor a) 
    { 
        timeline = a; 
    }

    internal override void Enter() { }

    internal override void Update()
    {
        ChartSession.ShowState(timeline.GetSelectedPoint());
        ChartSession.ConstantMode = timeline.GetSelectedSegmentType();
        ChartSession.IsEditing = true;

        // Index 0 only anchors the route, so segments start at index 1. A route with no segments
        // hides the segment overlay.
        if (timeline.GetLastIndex() > 0)
        {
            if (timeline.GetSelectedIndex() <= 0)
            {
                timeline.SetSelectedIndex(1);
                ChartSession.ShowState(timeline.GetSelectedPoint());
                ChartSession.ConstantMode = timeline.GetSelectedSegmentType();
            }
            ChartSession.HasSegment = true;
            ChartSession.SegmentStart = timeline.GetSelectedControlPoint();
            ChartSession.SegmentEnd = timeline.GetSelectedPoint();
            AppContext.View.SetSegmentActive(true);
            AppContext.View.SetSegmentVisible(true);
        }
        else

            AppContext.View.SetSegmentVisible(false);

        timeline.RenderRoute();
        AppContext.View.SetLinePen(ChartSession.ConstantMode);

        timeline.Redraw();
        goTosaveState();
    }

    internal override void Exit()
    {
        timeline.SetOrigin(ChartSession.Current());
        ChartSession.IsEditing = false;
        ChartSession.HasSegment = false;
        timeline.ClearVisual(AppContext.MarkerVisual);
        timeline.ClearVisual(AppContext.SegmentVisual);
    }

    internal override void HandleEvent(ConstantKind ta)
    {
        ChartSession.Current(ta);
    }

    internal override void SetAxisKind(DiagramKind p)
    {
        ChartSession.Current(p);
        timeline.RenderRoute();

        // In region 4, with a T-constant or ALL_INC mode, the state is left as set by Current(p).
        if (ChartSession.Current().RegionCode == 4 &&
            (ChartSession.ConstantMode == ConstantKind.Tconst || ChartSession.ConstantMode == ConstantKind.ALL_INC))
        {
            return;
        }

        // In All mode the state is rebuilt linearly from the stored fraction. For example, zwi =
        // 0.25 with pressures 1 and 5 MPa gives 2 MPa. Specific volume goes through
        // ScaleConverter, which matches the chart's volume scale.
        if (ChartSession.ConstantMode == ConstantKind.All)
        {
            var p0 = ChartSession.SegmentStart;
            var p1 = ChartSession.SegmentEnd;
            ChartSession.Current().Pressure = p0.Pressure + zwi * (p1.Pressure - p0.Pressure);
            ChartSession.Current().Temperature = p0.Temperature + zwi * (p1.Temperature - p0.Temperature);
            ChartSession.Current().Enthalpy = p0.Enthalpy + zwi * (p1.Enthalpy - p0.Enthalpy);
            ChartSession.Current().Entropy = p0.Entropy + zwi * (p1.Entropy - p0.Entropy);
            ChartSession.Current().SpecificVolume = ScaleConverter.InterpolateValue(p0.SpecificVolume, p1.SpecificVolume, zwi);

            ChartSession.Current(ChartSession.Current());
            ChartSession.ShowState(ChartSession.Current());
            return;
        }
        SelectPoint(ChartSession.Current());
    }   

    internal override void SelectPoint(SteamState p)
    {
        ChartSession.Current(p);
        bool na = checkAssumption();
        checkAssumptionFlags(na);
    }

    /// <summary>
    /// Returns the lock flag of the current diagram kind, only in All mode. This flag decides which
    /// property drives the fraction. Other modes always get false.
    /// </summary>
    private bool checkAssumption()
    {
        bool ngw = false;

        if (ChartSession.ConstantMode == ConstantKind.All)
        {
            DiagramKind psta = AppContext.Diagram.Settings.Kind;

            if (psta == DiagramKind.EnthalpyEntropy)
            {
                ngw = lockZeroMode;
            }
            else if (psta == DiagramKind.TemperatureEntropy)
            {
                ngw = lockTsMode;
            }
            else if (psta == DiagramKind.PressureEntropy)
            {
                ngw = lockPsMode;
            }
            else if (psta == DiagramKind.PressureTemperature)
            {
                ngw = lockPtMode;
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                ngw = lockPvMode;
            }
        }
        return ngw;
    }

    internal override int HitTestIndex(Point anp)
    {
        return -1;
    }

    internal override int HitTestSegment(Point anp)
    {
        return timeline.FindNodeAt(anp);
    }

    internal override int HitTestHandle(Point anp)
    {
        return timeline.FindControlPointAt(anp);
    }

    internal override List<SteamState> GetVisiblePoints()
    {
        return timeline.drawnNodes;
    }

    internal override List<SteamState> GetSelectedPoints()
    {
        return timeline.drawnControlPoints;
    }

    /// <summary>
    /// Does nothing while no segment is selected, at index 0 or below.
    /// </summary>
    private void checkAssumptionFlags (bool ngw)
    {
        if (timeline.GetSelectedIndex() <= 0) return;

        zwi = 0;
        if (ChartSession.ConstantMode == ConstantKind.All)
        {
            zwi = calcZwischenWert(ngw);
        }
        else
        {
            zwi = zwik(ngw);
        }
        checkZwischenWert(zwi);
    }


    /// <summary>
    /// In the constant-property modes, the fraction comes from a property that varies along that
    /// curve: T or h for s-const, T for x-const, and s otherwise. If the segment's endpoints are
    /// equal in that property, the division yields NaN or infinity.
    /// </summary>
    private double zwik(bool ngw)
    {
        SteamState v = ChartSession.Current();
        SteamState k1 = ChartSession.SegmentStart;
        SteamState k2 = ChartSession.SegmentEnd;
        DiagramKind psta = AppContext.Diagram.Settings.Kind;
        double ygw = 0;

        if (ChartSession.ConstantMode == ConstantKind.Sconst)
        {
            if (psta == DiagramKind.TemperatureEntropy)
            {
                ygw = (v.Temperature - k1.Temperature) / (k2.Temperature - k1.Temperature);
            }
            else
            {
                ygw = (v.Enthalpy - k1.Enthalpy) / (k2.Enthalpy - k1.Enthalpy);
            }
        }
        else if (ChartSession.ConstantMode == ConstantKind.Xconst)
        {
            ygw = (v.Temperature - k1.Temperature) / (k2.Temperature - k1.Temperature);
        }
        else
        {
            ygw = (v.Entropy - k1.Entropy) / (k2.Entropy - k1.Entropy);
        }
       
        // Values past either end are clamped, and the marker snaps to that endpoint.
        if (ygw <= 0)
        {
            ygw = 0;
            ChartSession.ShowState(k1);

        }
        else if (ygw >= 1)
        {
            ygw = 1;
            ChartSession.ShowState(k2);
        }
        return ygw;
    }

    /// <summary>
    /// In All mode, the locked flag picks one chart property to measure the fraction. The other
    /// coordinate is then set by interpolation, so the marker stays on the straight segment. For
    /// example, on an h-s chart with the lock on, h gives the fraction and s is derived from it.
    /// </summary>
    private double calcZwischenWert(bool ngw)
    {
        SteamState v = ChartSession.Current();
        SteamState k1 = ChartSession.SegmentStart;
        SteamState k2 = ChartSession.SegmentEnd;
        DiagramKind psta = AppContext.Diagram.Settings.Kind;
        double ygw = 0;
        if (ngw)
        {
            if (psta == DiagramKind.EnthalpyEntropy)
            {
                ygw = (v.Enthalpy - k1.Enthalpy) / (k2.Enthalpy - k1.Enthalpy);
            }
            else if (psta == DiagramKind.TemperatureEntropy)
            {
                ygw = (v.Temperature - k1.Temperature) / (k2.Temperature - k1.Temperature);
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                ygw = (v.Pressure - k1.Pressure) / (k2.Pressure - k1.Pressure);
            }
            else
            {
                ygw = (v.Pressure - k1.Pressure) / (k2.Pressure - k1.Pressure);
            }
        }
        else
        {
            if (psta == DiagramKind.PressureTemperature)
            {
                //T
                ygw = (v.Temperature - k1.Temperature) / (k2.Temperature - k1.Temperature);
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                // Volume is measured on the chart's scale, not linearly.
                ygw = ScaleConverter.PositionFraction(k1.SpecificVolume, k2.SpecificVolume, v.SpecificVolume);
            }
            else
            {
                ygw = (v.Entropy - k1.Entropy) / (k2.Entropy - k1.Entropy);
            }
        }

        if (ygw <= 0)
        {
            ygw = 0;
            ChartSession.ShowState(k1);
        }
        else if (ygw >= 1)
        {
            ygw = 1;
            ChartSession.ShowState(k2);
        }

        if (ngw)
        {
            if (psta == DiagramKind.EnthalpyEntropy)
            {
                ChartSession.Current().Entropy = k1.Entropy + ygw * (k2.Entropy - k1.Entropy);
            }
            else if (psta == DiagramKind.TemperatureEntropy)
            {
                ChartSession.Current().Entropy = k1.Entropy + ygw * (k2.Entropy - k1.Entropy);
            }
            else if (psta == DiagramKind.PressureEntropy)
            {
                ChartSession.Current().Entropy = k1.Entropy + ygw * (k2.Entropy - k1.Entropy);
            }
            else if (psta == DiagramKind.PressureTemperature)
            {
                ChartSession.Current().Temperature = k1.Temperature + ygw * (k2.Temperature - k1.Temperature);
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                ChartSession.Current().SpecificVolume = ScaleConverter.InterpolateValue(k1.SpecificVolume, k2.SpecificVolume, ygw);
            }
        }
        else
        {
            if (psta == DiagramKind.EnthalpyEntropy)
            {
                ChartSession.Current().Enthalpy = k1.Enthalpy + ygw * (k2.Enthalpy - k1.Enthalpy);
            }
            else if (psta == DiagramKind.TemperatureEntropy)
            {
                //T
                ChartSession.Current().Temperature = k1.Temperature + ygw * (k2.Temperature - k1.Temperature);
            }
            else if (psta == DiagramKind.PressureEntropy)
            {
                ChartSession.Current().Pressure = k1.Pressure + ygw * (k2.Pressure - k1.Pressure);
            }
            else if (psta == DiagramKind.PressureTemperature)
            {
                ChartSession.Current().Pressure = k1.Pressure + ygw * (k2.Pressure - k1.Pressure);
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                ChartSession.Current().Pressure = k1.Pressure + ygw * (k2.Pressure - k1.Pressure);
            }
        }
        // Writes the state back through the setter so dependent values are recomputed before
        // display.
        ChartSession.Current(ChartSession.Current());
        ChartSession.ShowState(ChartSession.Current());
        return ygw;
    }

    private void checkZwischenWert(double f1)
    {
        var va = ChartSession.SegmentStart;
        var ba = ChartSession.SegmentEnd;

        // The results of these two calls are not used.
        timeline.GetPreviousSegmentType();
        timeline.GetSelectedSegmentType();

        // Within 0.005 of an end, the selection moves to the neighbouring segment. Past the first
        // or last segment, the index is clamped and the matching latch is set.
        double delta = 0.005;

        if (f1 < 0 + delta && !topAssumption)
        {
            newAssumtion = true;
            f1 = 0;
            ChartSession.ShowState(va);
            timeline.SetSelectedIndex(timeline.GetSelectedIndex() - 1);
            if (timeline.GetSelectedIndex() < 1)
            {
                topAssumption = true;
                timeline.SetSelectedIndex(1);
            }
            else
            {
                goTosaveState();
            }
        }
        else if (f1 > 1 - delta && !newAssumtion)
        {
            topAssumption = true;
            f1 = 1;
            ChartSession.ShowState(ba);
            timeline.SetSelectedIndex(timeline.GetSelectedIndex() + 1);
            if (timeline.GetSelectedIndex() > timeline.GetLastIndex())
            {
                newAssumtion = true;
                timeline.SetSelectedIndex(timeline.GetLastIndex());
            }
            else
            {
                goTosaveState();
            }
        }

        if (f1 > 0.01 && f1 < 0.99)
        {
            topAssumption = false;
            newAssumtion = false;
        }
    }

    private void goTosaveState()
    {
        // Reloads lock flags only for nodes in All mode. Nodes in other modes keep the previous
        // flags.
        if (timeline.GetSelectedIndex() < 0) return;
        DiagramSnapshot f0 = timeline.Nodes[timeline.GetSelectedIndex()];

        if (f0.Mode == ConstantKind.All)
        {
            // The node's display fields are reused here as per-diagram lock flags.
            lockZeroMode = f0.UseRange;
            lockTsMode = f0.IsSuppressed;
            lockPsMode = f0.ShowGrid;
            lockPtMode = f0.ShowMarkers;
            lockPvMode = f0.ShowAxes;
        }
        ConstantKind specid = f0.Mode;
        ChartSession.SegmentStart = timeline.GetSelectedControlPoint();
        ChartSession.SegmentEnd = timeline.GetSelectedPoint();

        //setLinePen
        AppContext.View.SetLinePen(specid);

        timeline.Redraw();
    }

    internal override System.Windows.Input.Cursor GetHoverCursor()
    {
        // A vertical or horizontal scroll cursor shows which axis drives the marker in All mode.
        if (ChartSession.ConstantMode == ConstantKind.All)
        {
            bool ygw = checkAssumption();
            if (ygw)
            {
                return System.Windows.Input.Cursors.ScrollNS;
            }
            else
            {
                return System.Windows.Input.Cursors.ScrollWE;
            }
        }
        return ChartSession.GetDefaultCursor();
    }

    /// <summary>
    /// Every input handler forwards to ChartSession, then recomputes the fraction so the marker
    /// stays on the segment.
    /// </summary>
    internal override void MoveBy(double xil, double yil)
    {
        ChartSession.MoveBy(xil, yil);
        bool ngq = checkAssumption();
        checkAssumptionFlags(ngq);
    }

    internal override void ResizeBy(double xil, double yil)
    {
        ChartSession.ResizeBy(xil, yil);
        bool ye = checkAssumption();
        checkAssumptionFlags(ye);
    }

    internal override void ZoomAt(double xil, double yil)
    {
        ChartSession.ZoomAt(xil, yil);
        bool ys = checkAssumption();
        checkAssumptionFlags(ys);
    }

    internal override void PanTo(double xil, double yil)
    {
        ChartSession.PanTo(xil, yil);
        bool yz = checkAssumption();
        checkAssumptionFlags(yz);
    }

    internal override void RotateBy(double xil, double yil)
    {
        ChartSession.RotateBy(xil, yil);
        bool nga = checkAssumption();
        checkAssumptionFlags(nga);
    }

    internal override void SkewBy(double xil, double yil)
    {
        ChartSession.SkewBy(xil, yil);
        bool y = checkAssumption();
        checkAssumptionFlags(y);
    }

    internal override void ScaleTo(double xil, double yil)
    {
        ChartSession.ScaleTo(xil, yil);
        bool ngj = checkAssumption();
        checkAssumptionFlags(ngj);
    }

    internal override void BeginDrag(double xil, double yil)
    {
        ChartSession.BeginDrag(xil, yil);
        bool yl = checkAssumption();
        checkAssumptionFlags(yl);
    }

    internal override void EndDrag(double xil, double yil)
    {
        ChartSession.EndDrag(xil, yil);
        bool yp = checkAssumption();
        checkAssumptionFlags(yp);
    }

    internal override void DragTo(double xil, double yil)
    {
        ChartSession.DragTo(xil, yil);
        bool ngp = checkAssumption();
        checkAssumptionFlags(ngp);
    }

    internal override void DrawOverlay(double xil, double yil)
    {
        ChartSession.DrawOverlay(xil, yil);
        bool ngs = checkAssumption();
        checkAssumptionFlags(ngs);
    }

    internal override void DrawGuides(double xil, double yil)
    {
        ChartSession.DrawGuides(xil, yil);
        bool ngz = checkAssumption();
        checkAssumptionFlags(ngz);
    }

    internal override void DrawHandles(double xil, double yil)
    {
        ChartSession.DrawHandles(xil, yil);
        bool ngb = checkAssumption();
        checkAssumptionFlags(ngb);
    }

    internal override void DrawSelection(double xil, double yil)
    {
        ChartSession.DrawSelection(xil, yil);
        bool ykz = checkAssumption();
        checkAssumptionFlags(ykz);
    }

    internal override void DrawPreview(double xil, double yil)
    {
        ChartSession.DrawPreview(xil, yil);
        bool ykb = checkAssumption();
        checkAssumptionFlags(ykb);
    }

    internal override void Commit()
    {
        ChartSession.Commit();
        // Commit and Cancel recompute without the lock, while Undo and Redo recompute with it.
        checkAssumptionFlags(false);
    }

    internal override void Cancel()
    {
        ChartSession.Cancel();
        checkAssumptionFlags(false);
    }

    internal override void Undo()
    {
        ChartSession.Undo();
        checkAssumptionFlags(true);
    }

    internal override void Redo()
    {
        ChartSession.Redo();
        checkAssumptionFlags(true);
    }

    internal override void Save()
    {
    }

    internal override void Load()
    {
    }
}
