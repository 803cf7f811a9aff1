/*
 * Moves a marker along a stored cycle route one segment at a time, keeping the shared State on the
 * straight line between the selected segment's two end states, RangeUpper and RangeLower. Each
 * input handler lets State apply the raw input first. checkAssumptionFlags then measures how far
 * the state lies along the segment and snaps it onto the segment, and checkZwischenWert steps to
 * the neighbouring segment when that fraction reaches either end. goTosaveState reloads the range,
 * the lock flags and the view filter from the route node at the selected index, and runs after
 * every index change. In the All mode the lock flag for the active diagram decides which quantity
 * drives the fraction.
 */
using System.Collections.Generic;
using System.Windows;

sealed class CycleSlideMode : ViewModeBase
{
    /// <summary>
    /// Route being traversed; its selected index names the current segment, whose ends come from
    /// GetSelectedControlPoint and GetSelectedPoint.
    /// </summary>
    internal CycleRoute timeline;
    /// <summary>
    /// Set by a backward crossing in checkZwischenWert, or when a forward step runs past the last
    /// node; it blocks forward crossings until the fraction returns to the interior, 0.01 to 0.99.
    /// </summary>
    bool newAssumtion;
    /// <summary>
    /// Counterpart of newAssumtion: set by a forward crossing, or when a backward step hits index
    /// 1; it blocks backward crossings until the fraction is back in the interior.
    /// </summary>
    bool topAssumption;
    /// <summary>
    /// One lock flag per diagram kind, copied by goTosaveState from an All-mode node. When the flag
    /// for the active diagram is true, the fraction is measured along the first-named quantity of
    /// the diagram kind (enthalpy, temperature or pressure); otherwise it is measured along the
    /// second-named one.
    /// </summary>
    internal bool lockZeroMode;
    internal bool lockTsMode;
    internal bool lockPsMode;
    internal bool lockPtMode;
    internal bool lockPvMode;

    /// <summary>
    /// Last fraction along the current segment, from 0 at RangeUpper to 1 at RangeLower.
    /// SetAxisKind reuses it to interpolate every property when the axes change.
    /// </summary>
    private double zwi;

    internal CycleSlideMode(CycleRoute a) 
    { 
        // Only stores the route; nothing is read from it until Update.
        timeline = a; 
    }

    internal override void Enter() { }

    internal override void Update()
    {
        // Seeds the state and constant mode from the selected node before any range exists;
        // IsSuppressed stays true until Exit clears it.
        State.SetCurrentState(timeline.GetSelectedPoint());
        State.Mode = timeline.GetSelectedSegmentType();
        State.IsSuppressed = true;

        // Segments are used from index 1 on, since checkAssumptionFlags does nothing below 1. A
        // selection at 0 or below is therefore moved to 1, and the state and mode are re-read for
        // that node.
        if (timeline.GetLastIndex() > 0)
        {
            if (timeline.GetSelectedIndex() <= 0)
            {
                timeline.SetSelectedIndex(1);
                State.SetCurrentState(timeline.GetSelectedPoint());
                State.Mode = timeline.GetSelectedSegmentType();
            }
            State.UseRange = true;
            State.RangeUpper = timeline.GetSelectedControlPoint();
            State.RangeLower = timeline.GetSelectedPoint();
            AppContext.MainWindow.SetPrintEnabled(true);
            AppContext.MainWindow.SetP2Available(true);
        }
        else

            AppContext.MainWindow.SetP2Available(false);

        timeline.RenderRoute();
        AppContext.MainWindow.ApplyViewFilter(State.Mode);

        timeline.Redraw();
        // Loads the lock flags, range and view filter for the selected node, so the lock state
        // matches that node before the first input arrives.
        goTosaveState();
    }

    internal override void Exit()
    {
        // Hands the marker's final state back to the route as its origin before the range and
        // suppression are dropped and the marker and label layers are cleared.
        timeline.SetOrigin(State.GetCurrentState());
        State.IsSuppressed = false;
        State.UseRange = false;
        timeline.ClearVisual(AppContext.markerLayer);
        timeline.ClearVisual(AppContext.labelLayer);
    }

    internal override void HandleEvent(ConstantKind ta)
    {
        State.ChangeMode(ta);
    }

    internal override void SetAxisKind(DiagramKind p)
    {
        // The diagram change is applied and the route redrawn on the new axes first; the marker is
        // then placed on the segment again.
        State.UpdateForDiagram(p);
        timeline.RenderRoute();

        // In region 4, with a T-constant or P-constant mode, the state is left as set by UpdateForDiagram(p).
        if (State.GetCurrentState().RegionCode == 4 &&
            (State.Mode == ConstantKind.Tconst || State.Mode == ConstantKind.Pconst))
        {
            return;
        }

        // In the All mode every property is rebuilt by linear interpolation with the fraction kept
        // from the last input, and specific volume goes through ScaleConverter. Example: zwi 0.25
        // with pressures 1e5 at RangeUpper and 2e5 at RangeLower gives 1e5 + 0.25 · 1e5 = 1.25e5.
        if (State.Mode == ConstantKind.All)
        {
            var p0 = State.RangeUpper;
            var p1 = State.RangeLower;
            State.GetCurrentState().Pressure = p0.Pressure + zwi * (p1.Pressure - p0.Pressure);
            State.GetCurrentState().Temperature = p0.Temperature + zwi * (p1.Temperature - p0.Temperature);
            State.GetCurrentState().Enthalpy = p0.Enthalpy + zwi * (p1.Enthalpy - p0.Enthalpy);
            State.GetCurrentState().Entropy = p0.Entropy + zwi * (p1.Entropy - p0.Entropy);
            State.GetCurrentState().SpecificVolume = ScaleConverter.InterpolateValue(p0.SpecificVolume, p1.SpecificVolume, zwi);

            // The interpolated state goes through HandleStateChange and is then set as current,
            // the same order calcZwischenWert uses.
            State.HandleStateChange(State.GetCurrentState());
            State.SetCurrentState(State.GetCurrentState());
            return;
        }
        // Other modes re-run SelectPoint, which measures the fraction again and snaps the state
        // back onto the segment.
        SelectPoint(State.GetCurrentState());
    }   

    internal override void SelectPoint(SteamState p)
    {
        // State applies the picked point first; the fraction and any segment step are then derived
        // from the resulting state.
        State.HandleStateChange(p);
        bool na = checkAssumption();
        checkAssumptionFlags(na);
    }

    private bool checkAssumption()
    {
        // Only the All mode uses lock flags; other modes, and any diagram kind not listed, give
        // false.
        bool ngw = false;

        if (State.Mode == ConstantKind.All)
        {
            DiagramKind psta = AppContext.Diagram.ActiveAxis.Kind;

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
        // Single points are not hit-tested in this mode; hits resolve only to route nodes or
        // control points.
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
        // The route's lists are returned as held by the route, not copied.
        return timeline.drawnNodes;
    }

    internal override List<SteamState> GetSelectedPoints()
    {
        return timeline.drawnControlPoints;
    }

    private void checkAssumptionFlags (bool ngw)
    {
        // Nothing happens before a segment is selected, and zwi then keeps its previous value.
        if (timeline.GetSelectedIndex() <= 0) return;

        // The All mode measures and snaps along the axis picked by the lock flag; the other
        // constant modes only measure the fraction and clamp it, along a quantity fixed by the
        // mode.
        zwi = 0;
        if (State.Mode == ConstantKind.All)
        {
            zwi = calcZwischenWert(ngw);
        }
        else
        {
            zwi = zwik(ngw);
        }
        // The fraction, now within 0..1, decides whether to step to a neighbouring segment.
        checkZwischenWert(zwi);
    }


    /// <summary>
    /// The fraction is (current − start)/(end − start) of temperature (Sconst on
    /// TemperatureEntropy, or Xconst), enthalpy (Sconst elsewhere) or entropy (every other mode).
    /// Example: start 300, end 400 and current 350 give 0.5. Outside 0..1 the state is set to the
    /// nearer end. Equal end values make the divisor zero, and a nonzero difference then gives
    /// ±infinity, which clamps to 0 or 1.
    /// </summary>
    private double zwik(bool ngw)
    {
        SteamState v = State.GetCurrentState();
        SteamState k1 = State.RangeUpper;
        SteamState k2 = State.RangeLower;
        DiagramKind psta = AppContext.Diagram.ActiveAxis.Kind;
        double ygw = 0;

        if (State.Mode == ConstantKind.Sconst)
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
        else if (State.Mode == ConstantKind.Xconst)
        {
            ygw = (v.Temperature - k1.Temperature) / (k2.Temperature - k1.Temperature);
        }
        else
        {
            ygw = (v.Entropy - k1.Entropy) / (k2.Entropy - k1.Entropy);
        }
       
        if (ygw <= 0)
        {
            ygw = 0;
            State.SetCurrentState(k1);

        }
        else if (ygw >= 1)
        {
            ygw = 1;
            State.SetCurrentState(k2);
        }
        return ygw;
    }

    /// <summary>
    /// Measures the fraction along one quantity and writes the other on the line between the ends,
    /// which snaps the state onto the segment. With the lock set, enthalpy (EnthalpyEntropy),
    /// temperature (TemperatureEntropy) or pressure (the other kinds) drives the fraction. Without
    /// the lock, temperature (PressureTemperature), specific volume (PressureVolume) or entropy
    /// drives it. The quantity written back is the other axis of the active diagram.
    /// </summary>
    private double calcZwischenWert(bool ngw)
    {
        SteamState v = State.GetCurrentState();
        SteamState k1 = State.RangeUpper;
        SteamState k2 = State.RangeLower;
        DiagramKind psta = AppContext.Diagram.ActiveAxis.Kind;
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
                // Specific volume uses ScaleConverter rather than a plain linear ratio, both here
                // and where it is written back.
                ygw = ScaleConverter.PositionFraction(k1.SpecificVolume, k2.SpecificVolume, v.SpecificVolume);
            }
            else
            {
                ygw = (v.Entropy - k1.Entropy) / (k2.Entropy - k1.Entropy);
            }
        }

        // The clamp works as in zwik: outside 0..1 the state becomes the nearer end.
        if (ygw <= 0)
        {
            ygw = 0;
            State.SetCurrentState(k1);
        }
        else if (ygw >= 1)
        {
            ygw = 1;
            State.SetCurrentState(k2);
        }

        // Example, EnthalpyEntropy without the lock: entropy ends 1000 and 2000 with current 1250
        // give 0.25, and enthalpy becomes start + 0.25 · (end − start).
        if (ngw)
        {
            if (psta == DiagramKind.EnthalpyEntropy)
            {
                State.GetCurrentState().Entropy = k1.Entropy + ygw * (k2.Entropy - k1.Entropy);
            }
            else if (psta == DiagramKind.TemperatureEntropy)
            {
                State.GetCurrentState().Entropy = k1.Entropy + ygw * (k2.Entropy - k1.Entropy);
            }
            else if (psta == DiagramKind.PressureEntropy)
            {
                State.GetCurrentState().Entropy = k1.Entropy + ygw * (k2.Entropy - k1.Entropy);
            }
            else if (psta == DiagramKind.PressureTemperature)
            {
                State.GetCurrentState().Temperature = k1.Temperature + ygw * (k2.Temperature - k1.Temperature);
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                State.GetCurrentState().SpecificVolume = ScaleConverter.InterpolateValue(k1.SpecificVolume, k2.SpecificVolume, ygw);
            }
        }
        else
        {
            if (psta == DiagramKind.EnthalpyEntropy)
            {
                State.GetCurrentState().Enthalpy = k1.Enthalpy + ygw * (k2.Enthalpy - k1.Enthalpy);
            }
            else if (psta == DiagramKind.TemperatureEntropy)
            {
                //T
                State.GetCurrentState().Temperature = k1.Temperature + ygw * (k2.Temperature - k1.Temperature);
            }
            else if (psta == DiagramKind.PressureEntropy)
            {
                State.GetCurrentState().Pressure = k1.Pressure + ygw * (k2.Pressure - k1.Pressure);
            }
            else if (psta == DiagramKind.PressureTemperature)
            {
                State.GetCurrentState().Pressure = k1.Pressure + ygw * (k2.Pressure - k1.Pressure);
            }
            else if (psta == DiagramKind.PressureVolume)
            {
                State.GetCurrentState().Pressure = k1.Pressure + ygw * (k2.Pressure - k1.Pressure);
            }
        }
        // The adjusted state is passed through HandleStateChange and published before the fraction
        // is returned.
        State.HandleStateChange(State.GetCurrentState());
        State.SetCurrentState(State.GetCurrentState());
        return ygw;
    }

    /// <summary>
    /// Steps between segments with hysteresis. Below 0.005 the state is put at the segment start
    /// and the index drops by one; above 0.995 it goes to the segment end and the index rises by
    /// one. The flag set by a crossing blocks the opposite crossing. Example: on segment 3 at
    /// 0.003, the index becomes 2 with zwi 1, and a following 0.998 on segment 2 is then ignored.
    /// </summary>
    private void checkZwischenWert(double f1)
    {
        var va = State.RangeUpper;
        var ba = State.RangeLower;

        timeline.GetPreviousSegmentType();
        timeline.GetSelectedSegmentType();

        double delta = 0.005;

        if (f1 < 0 + delta && !topAssumption)
        {
            newAssumtion = true;
            f1 = 0;
            State.SetCurrentState(va);
            // At the first segment the index is held at 1, and topAssumption blocks further
            // backward steps.
            timeline.SetSelectedIndex(timeline.GetSelectedIndex() - 1);
            if (timeline.GetSelectedIndex() < 1)
            {
                topAssumption = true;
                timeline.SetSelectedIndex(1);
            }
            else
            {
                // The marker now rests at the end of the previous segment.
                zwi = 1;
                goTosaveState();
            }
        }
        else if (f1 > 1 - delta && !newAssumtion)
        {
            topAssumption = true;
            f1 = 1;
            State.SetCurrentState(ba);
            timeline.SetSelectedIndex(timeline.GetSelectedIndex() + 1);
            // Past the last node the index stays at the last one, and newAssumtion blocks further
            // forward steps.
            if (timeline.GetSelectedIndex() > timeline.GetLastIndex())
            {
                newAssumtion = true;
                timeline.SetSelectedIndex(timeline.GetLastIndex());
            }
            else
            {
                // The marker now rests at the start of the next segment.
                zwi = 0;
                goTosaveState();
            }
        }

        // A fraction between 0.005 and 0.01, or between 0.99 and 0.995, neither crosses nor clears
        // the flags.
        if (f1 > 0.01 && f1 < 0.99)
        {
            topAssumption = false;
            newAssumtion = false;
        }
    }

    private void goTosaveState()
    {
        // For an All-mode node, the five lock flags are taken from that node's UseRange,
        // IsSuppressed, ShowGrid, ShowMarkers and ShowAxes, in the order EnthalpyEntropy,
        // TemperatureEntropy, PressureEntropy, PressureTemperature, PressureVolume. Nodes in other
        // modes leave the lock flags as they were. The segment ends become the range, and the
        // node's mode sets the view filter.
        if (timeline.GetSelectedIndex() < 0) return;
        DiagramSnapshot f0 = timeline.Nodes[timeline.GetSelectedIndex()];

        if (f0.Mode == ConstantKind.All)
        {
            lockZeroMode = f0.UseRange;
            lockTsMode = f0.IsSuppressed;
            lockPsMode = f0.ShowGrid;
            lockPtMode = f0.ShowMarkers;
            lockPvMode = f0.ShowAxes;
        }
        ConstantKind specid = f0.Mode;
        State.RangeUpper = timeline.GetSelectedControlPoint();
        State.RangeLower = timeline.GetSelectedPoint();

        //setLinePen
        AppContext.MainWindow.ApplyViewFilter(specid);

        timeline.Redraw();
    }

    internal override System.Windows.Input.Cursor GetHoverCursor()
    {
        // The cursor shows the drag direction that drives the fraction: ScrollNS with the lock
        // set, ScrollWE without it.
        if (State.Mode == ConstantKind.All)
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
        return State.GetCursor();
    }

    /// <summary>
    /// Every input handler forwards to State, then recomputes the fraction so the marker
    /// stays on the segment.
    /// </summary>
    internal override void SetStateByPressureOnTemperatureLine(double xil, double yil)
    {
        State.SetStateByPressureOnTemperatureLine(xil, yil);
        bool ngq = checkAssumption();
        checkAssumptionFlags(ngq);
    }

    internal override void SetStateByPressureOnEnthalpyLine(double xil, double yil)
    {
        State.SetStateByPressureOnEnthalpyLine(xil, yil);
        bool ye = checkAssumption();
        checkAssumptionFlags(ye);
    }

    internal override void SetStateByPressureOnEntropyLine(double xil, double yil)
    {
        State.SetStateByPressureOnEntropyLine(xil, yil);
        bool ys = checkAssumption();
        checkAssumptionFlags(ys);
    }

    internal override void SetStateByPressureOnVolumeLine(double xil, double yil)
    {
        State.SetStateByPressureOnVolumeLine(xil, yil);
        bool yz = checkAssumption();
        checkAssumptionFlags(yz);
    }

    internal override void SetStateByTemperatureOnEnthalpyLine(double xil, double yil)
    {
        State.SetStateByTemperatureOnEnthalpyLine(xil, yil);
        bool nga = checkAssumption();
        checkAssumptionFlags(nga);
    }

    internal override void SetStateByTemperatureOnEntropyLine(double xil, double yil)
    {
        State.SetStateByTemperatureOnEntropyLine(xil, yil);
        bool y = checkAssumption();
        checkAssumptionFlags(y);
    }

    internal override void SetStateByTemperatureOnVolumeLine(double xil, double yil)
    {
        State.SetStateByTemperatureOnVolumeLine(xil, yil);
        bool ngj = checkAssumption();
        checkAssumptionFlags(ngj);
    }

    internal override void SetStateByEnthalpyOnEntropyLine(double xil, double yil)
    {
        State.SetStateByEnthalpyOnEntropyLine(xil, yil);
        bool yl = checkAssumption();
        checkAssumptionFlags(yl);
    }

    internal override void SetStateOnEnthalpyLineByVolume(double xil, double yil)
    {
        State.SetStateOnEnthalpyLineByVolume(xil, yil);
        bool yp = checkAssumption();
        checkAssumptionFlags(yp);
    }

    internal override void SetStateOnEntropyLineByVolume(double xil, double yil)
    {
        State.SetStateOnEntropyLineByVolume(xil, yil);
        bool ngp = checkAssumption();
        checkAssumptionFlags(ngp);
    }

    internal override void SetStateByPressureOnQualityLine(double xil, double yil)
    {
        State.SetStateByPressureOnQualityLine(xil, yil);
        bool ngs = checkAssumption();
        checkAssumptionFlags(ngs);
    }

    internal override void SetStateByTemperatureOnQualityLine(double xil, double yil)
    {
        State.SetStateByTemperatureOnQualityLine(xil, yil);
        bool ngz = checkAssumption();
        checkAssumptionFlags(ngz);
    }

    internal override void SetStateByEnthalpyOnQualityLine(double xil, double yil)
    {
        State.SetStateByEnthalpyOnQualityLine(xil, yil);
        bool ngb = checkAssumption();
        checkAssumptionFlags(ngb);
    }

    internal override void SetStateByEntropyOnQualityLine(double xil, double yil)
    {
        State.SetStateByEntropyOnQualityLine(xil, yil);
        bool ykz = checkAssumption();
        checkAssumptionFlags(ykz);
    }

    internal override void SetStateByVolumeOnQualityLine(double xil, double yil)
    {
        State.SetStateByVolumeOnQualityLine(xil, yil);
        bool ykb = checkAssumption();
        checkAssumptionFlags(ykb);
    }

    internal override void StepLeft()
    {
        State.StepLeft();
        // StepLeft and StepRight recompute without the lock, while StepUp and StepDown recompute
        // with it.
        checkAssumptionFlags(false);
    }

    internal override void StepRight()
    {
        State.StepRight();
        checkAssumptionFlags(false);
    }

    internal override void StepUp()
    {
        State.StepUp();
        checkAssumptionFlags(true);
    }

    internal override void StepDown()
    {
        State.StepDown();
        checkAssumptionFlags(true);
    }

    internal override void Save()
    {
    }

    internal override void Load()
    {
    }
}
