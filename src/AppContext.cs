/*
 * Builds the shared chart state for the main window. The constructor registers eight static
 * drawing layers on the window's chart surface, creates three view modes, gives two of them one
 * shared CycleRoute, and makes the default mode active. Most methods forward to the active mode or
 * its State, so what they do depends on which mode SetMode last chose. Zoom calls go to a
 * ZoomController that holds a reference back to this context. Pointer methods convert a window
 * point through the zoom controller and then through the diagram's active axis, and ShowState
 * writes the resulting properties into the window's labels.
 */
using NorriVio.DiagramHS.v2_4;

//
// Summary:
//     Connects the main window, the view modes and the chart layers
internal sealed class AppContext
{
  //
  // Summary:
  //     Current window
  internal static WinMain MainWindow;

  /// <summary>
  /// Assigned by the constructor from the window. ApplyLayout changes its diagram kind, and the
  /// pointer methods read its ActiveAxis to map between chart points and states.
  /// </summary>
  internal static DiagramContext Diagram;

  /// <summary>
  /// Built over the same dataStore as the cycle modes. ShowMainPanel, ShowSecondPanel and
  /// ShowThirdPanel call its reset, import and export operations.
  /// </summary>
  private CyclePointStore cycleStore;
  //
  // Summary:
  //     Current mode
  internal static ViewModeBase activeMode;
  //
  // Summary:
  //     Current display mode
  internal static PanelKind currentMode;

  /// <summary>
  /// Selected when SetMode receives PanelKind.HSTblg. It is also the mode that is active right
  /// after construction.
  /// </summary>
  internal DefaultViewMode defaultMode;

  /// <summary>
  /// Receives the same dataStore instance as thirdMode, so both work on one CycleRoute.
  /// </summary>
  internal CycleSlideMode secondMode;

  internal CycleEditMode thirdMode;

  /// <summary>
  /// Created with this context. ScaleDown and ScaleDownWithOffset convert pointer positions, and
  /// its zoomIndex is what GetInputIndex returns.
  /// </summary>
  private ZoomController zoom;

  /// <summary>
  /// Filled once in the constructor. TrySelectItem indexes it with the vertex index returned by the
  /// axis hit test.
  /// </summary>
  private System.Collections.Generic.List<SteamState> allRegions;

  /// <summary>
  /// The one CycleRoute shared by the two cycle modes, the cycle store and GetAllItems.
  /// </summary>
  internal CycleRoute dataStore = new CycleRoute();

  //
  // Summary:
  //     Creates the context for the main window
  //
  // Parameters:
  //   window:
  //     Current main window
  internal AppContext(WinMain window) {
    // The static window and diagram are assigned before anything else, so every later step and
    // every static helper sees the current window.
    MainWindow = window;
    Diagram = new DiagramContext(window);
    // Each construction registers the eight static layers in this sequence.
    window.ChartSurface.AddVisual(baseLayer);
    window.ChartSurface.AddVisual(axisLayer);
    window.ChartSurface.AddVisual(labelLayer);
    window.ChartSurface.AddVisual(gridLayer);
    window.ChartSurface.AddVisual(highlightLayer);
    window.ChartSurface.AddVisual(seriesLayer);
    window.ChartSurface.AddVisual(markerLayer);
    window.ChartSurface.AddVisual(cursorLayer);
    defaultMode = new DefaultViewMode();
    // Both cycle modes get the same dataStore, so route changes made in one mode are visible to
    // the other.
    secondMode = new CycleSlideMode(dataStore);
    thirdMode = new CycleEditMode(dataStore);
    // The default mode starts as the active mode, even though currentMode keeps its default value
    // until SetMode runs.
    activeMode = defaultMode;
    zoom = new ZoomController(window, this);
    cycleStore = new CyclePointStore(dataStore);
    allRegions = SteamConstants.AllRegions();
  }
  /// <summary>
  /// The layers are static and are created when the type is initialised, before the constructor
  /// adds them to the surface.
  /// </summary>
  internal static System.Windows.Media.DrawingVisual baseLayer = new System.Windows.Media.DrawingVisual();
  internal static System.Windows.Media.DrawingVisual seriesLayer = new System.Windows.Media.DrawingVisual();
  internal static System.Windows.Media.DrawingVisual markerLayer = new System.Windows.Media.DrawingVisual();

  internal static System.Windows.Media.DrawingVisual cursorLayer = new System.Windows.Media.DrawingVisual();
  internal static System.Windows.Media.DrawingVisual axisLayer = new System.Windows.Media.DrawingVisual();

  internal static System.Windows.Media.DrawingVisual labelLayer = new System.Windows.Media.DrawingVisual();

  internal static System.Windows.Media.DrawingVisual gridLayer = new System.Windows.Media.DrawingVisual();

  internal static System.Windows.Media.DrawingVisual highlightLayer = new System.Windows.Media.DrawingVisual();

  internal static System.Windows.Media.TranslateTransform panTransform = new System.Windows.Media.TranslateTransform(0.0, 0.0);

  internal static System.Windows.Media.TranslateTransform zoomTransform = new System.Windows.Media.TranslateTransform(0.0, 0.0);

  internal static System.Windows.Media.TranslateTransform cursorTransform = new System.Windows.Media.TranslateTransform(0.0, 0.0);

  internal static readonly System.Windows.Point offscreenPoint = new System.Windows.Point(-1.0, 0.0);

  internal static readonly double hitTolerance = 2.0;
  //
  // Summary:
  //     Resets the diagram, the zoom and the display mode
  internal void ResetView() {
    // The layout is applied first, so the active mode's axis kind is set before Enter. SetMode
    // then calls Exit on that same mode and reselects the default mode.
    ApplyLayout(DiagramKind.EnthalpyEntropy);
    activeMode.Enter();
    zoom.ApplyCurrentZoom();
    SetMode(PanelKind.HSTblg);
  }
  //
  // Summary:
  //     Updates properties of the current display mode
  //
  // Parameters:
  //   mode:
  //     New display mode
  internal void SetMode(PanelKind mode) {
    // currentMode is stored before the branch. A PanelKind other than the three handled leaves
    // activeMode unchanged, but that mode still receives Exit followed by Update.
    currentMode = mode;
    // The outgoing mode is always told to exit before the reference changes.
    activeMode.Exit();
    if (currentMode == PanelKind.HSTblg) {
      activeMode = defaultMode;
    } else if (currentMode == PanelKind.IsoParam) {
      activeMode = secondMode;
    } else if (currentMode == PanelKind.Phase) {
      activeMode = thirdMode;
    }
    activeMode.Update();
    // The new mode's own current constant kind is passed back to it, so it reapplies its existing
    // setting instead of taking one from the caller.
    activeMode.HandleEvent(activeMode.State.Mode);
    RefreshLayers();
  }
  /// <summary>
  /// Passes the kind straight to the active mode. Nothing is stored here, so the setting lives only
  /// in that mode's state.
  /// </summary>
  internal void ApplySettings(ConstantKind kind) {
    activeMode.HandleEvent(kind);
  }
  internal void ApplyLayout(DiagramKind kind) {
    // The diagram kind is set before the mode's axis kind. The zoom is then told about width and
    // size before the view is recentred on the new layout.
    Diagram.SetDiagramKind(kind);
    activeMode.SetAxisKind(kind);
    zoom.NotifyWidthChanged();
    zoom.NotifySizeChanged();
    zoom.CenterOnViewport();
  }
  //
  // Summary:
  //     Shows or hides a grid element
  //
  // Parameters:
  //   element:
  //     Element
  //
  // Parameters:
  //   show:
  //     Need to show
  internal void SetGridOption(EnumSetka element, bool show) {
    // Stored in the active mode's state only. After a mode switch the grid follows whatever the
    // new mode holds.
    activeMode.State.ApplyGridSetting(element, show);
  }
  internal void ClearHover(System.Windows.Point point) {
    // The point is not used; the call only saves the active state.
    activeMode.State.SaveCurrentState();
  }
  internal void SelectAtPoint(System.Windows.Point point) {
    // Selection and details use the offset-aware conversion, while the hover and hit-test methods
    // below use plain ScaleDown.
    System.Windows.Point scaled = zoom.ScaleDownWithOffset(point);
    SteamState state = Diagram.ActiveAxis.ToDataPoint(scaled);
    activeMode.SelectPoint(state);
  }
  internal bool TryHoverAt(System.Windows.Point point) {
    System.Windows.Point scaled = zoom.ScaleDown(point);
    // True when the scaled point is close to the active state's current point, as judged by that
    // state.
    return activeMode.State.IsNearCurrentPoint(scaled);
  }
  internal bool TrySelectItem(System.Windows.Point point) {
    System.Windows.Point scaled = zoom.ScaleDown(point);
    int index = Diagram.ActiveAxis.HitTestVertex(scaled);
    // A negative index (no hit) or one past the end of allRegions returns false and leaves the
    // labels unchanged.
    if (index >= 0 && index < allRegions.Count) {
      ShowState(allRegions[index]);
      return true;
    }
    return false;
  }
  internal bool TrySelectVisible(System.Windows.Point point) {
    System.Windows.Point scaled = zoom.ScaleDown(point);
    int index = activeMode.HitTestIndex(scaled);
    SteamState[] points = activeMode.State.CurvePoints;
    // A null CurvePoints array counts as no hit.
    if (points != null && index >= 0 && index < points.Length) {
      ShowState(points[index]);
      return true;
    }
    return false;
  }
  internal bool TrySelectAny(System.Windows.Point point) {
    System.Windows.Point scaled = zoom.ScaleDown(point);
    // Curve segments are tested first. A segment hit wins, and handles are tested only when no
    // segment is hit.
    int segmentIndex = activeMode.HitTestSegment(scaled);
    System.Collections.Generic.List<SteamState> visible = activeMode.GetVisiblePoints();
    if (segmentIndex >= 0 && segmentIndex < visible.Count) {
      ShowState(visible[segmentIndex]);
      return true;
    }
    int handleIndex = activeMode.HitTestHandle(scaled);
    System.Collections.Generic.List<SteamState> selected = activeMode.GetSelectedPoints();
    // The handle index is checked against the selected points, not against the visible list used
    // above.
    if (handleIndex >= 0 && handleIndex < selected.Count) {
      ShowState(selected[handleIndex]);
      return true;
    }
    return false;
  }
  internal void ShowDetailsAt(System.Windows.Point point) {
    System.Windows.Point scaled = zoom.ScaleDownWithOffset(point);
    SteamState state = Diagram.ActiveAxis.ToDataPoint(scaled);
    ShowState(state);
    // The state is converted back to a chart point, so the marker sits on the point the axis
    // resolved rather than on the raw pointer position.
    System.Windows.Point marker = Diagram.ActiveAxis.ToPoint(state);
    DrawMarker(marker);
  }
  void ShowState(SteamState state) {
    // RegionCode indexes PhaseNames directly, so it must lie within that array.
    MainWindow.StatusText.Text = WinInfo.PhaseNames[state.RegionCode];
    // Values are scaled before formatting: 1e6 pressure becomes 1, 373.15 temperature becomes 100
    // (kelvin to degrees Celsius), and 2,676,000 enthalpy becomes 2676.
    MainWindow.TitleLabel.Text = FormatValue(state.Pressure * 1e-06);
    MainWindow.XLabel.Text = FormatValue(state.Temperature - 273.15);
    MainWindow.YLabel.Text = FormatValue(state.Enthalpy * 0.001);
    MainWindow.ValueLabel.Text = FormatValue(state.Entropy * 0.001);
    MainWindow.RangeLabel.Text = FormatValue(state.SpecificVolume);
    // Quality is shown only inside the closed range 0 to 1. Any other value shows the shared
    // StringTable text instead.
    if (state.Quality >= 0.0 && state.Quality <= 1.0) {
      MainWindow.LegendText.Text = FormatValue(state.Quality);
    } else {
      MainWindow.LegendText.Text = StringTable.bxn(369355689);
    }
    // For region code 0, each raw field that exactly equals the value compared below is replaced
    // by the same text, and quality is always replaced.
    if (state.RegionCode == 0) {
      if (state.Pressure == -1000000.0) {
        MainWindow.TitleLabel.Text = StringTable.bxn(369355689);
      }
      if (state.Temperature == 258.15) {
        MainWindow.XLabel.Text = StringTable.bxn(369355689);
      }
      if (state.Enthalpy == -80000.0) {
        MainWindow.YLabel.Text = StringTable.bxn(369355689);
      }
      if (state.Entropy == -100.0) {
        MainWindow.ValueLabel.Text = StringTable.bxn(369355689);
      }
      if (state.SpecificVolume == 0.0) {
        MainWindow.RangeLabel.Text = StringTable.bxn(369355689);
      }
      MainWindow.LegendText.Text = StringTable.bxn(369355689);
    }
  }
  internal void DrawMarker(System.Windows.Point point) {
    // The dot is shifted by 0.15 on both axes and drawn with radius 1. RenderOpen replaces the
    // layer's earlier content, so only one marker is ever shown.
    System.Windows.Point center = new System.Windows.Point(point.X + 0.15, point.Y + 0.15);
    using (System.Windows.Media.DrawingContext context = markerLayer.RenderOpen()) {
      context.DrawEllipse(System.Windows.Media.Brushes.Green, null, center, 1, 1);
    }
  }
  internal void ClearMarker() {
    // Opening and closing an empty drawing context replaces the marker layer's content with
    // nothing.
    using (System.Windows.Media.DrawingContext context = markerLayer.RenderOpen()) {
    }
  }
  // Summary:
  //     Gets the current element
  //
  // Returns:
  //     Current element
  internal static SteamState GetCurrentItem() {
    // Static, so it reads whichever mode was last stored in the static activeMode.
    return activeMode.State.GetCurrentState();
  }
  
  internal static System.Windows.Point GetViewCenter() {
    return activeMode.State.GetCurrentPoint();
  }
  // Summary:
  //     Gets the current state of the display
  //
  // Returns:
  //     The current state of the display
  internal PanelKind GetCurrentMode() {
    // The result comes from comparing references, not from currentMode. If the static activeMode
    // holds a mode that belongs to another context, this returns None.
    if (activeMode == defaultMode) {
      return PanelKind.HSTblg;
    } else if (activeMode == secondMode) {
      return PanelKind.IsoParam;
    } else if (activeMode == thirdMode) {
      return PanelKind.Phase;
    }
    return PanelKind.None;
  }
  //
  // Summary:
  //     Gets the current reference properties
  //
  // Returns:
  //     The current reference properties
  internal ConstantKind GetActiveStyle() {
    return activeMode.State.Mode;
  }
  // Summary:
  //     Gets the current cursor
  //
  // Returns:
  //     Current cursor
  internal System.Windows.Input.Cursor GetCursor() {
    return activeMode.GetHoverCursor();
  }
  //
  // Summary:
  //     Gets the current zoom index
  //
  // Returns:
  //     The current zoom index
  internal int GetInputIndex() {
    return zoom.zoomIndex;
  }
  //
  // Summary:
  //     Gets a list of the stored items
  //
  // Returns:
  //     List of the stored items
  internal System.Collections.Generic.List<DiagramSnapshot> GetAllItems() {
    System.Collections.Generic.List<DiagramSnapshot> items = new System.Collections.Generic.List<DiagramSnapshot>();
    // The loop bound is inclusive, so Nodes[GetLastIndex()] is included. A last index of -1 yields
    // an empty list.
    for (int i = 0; i <= dataStore.GetLastIndex(); i++) {
      items.Add(dataStore.Nodes[i]);
    }
    return items;
  }
  /// <summary>
  /// The single-property setters and the SetStateFrom pair setters go to the active mode's State.
  /// </summary>
  internal void SetPressure(double value) {
    activeMode.State.SetPressure(value);
  }
  internal void SetTemperature(double value) {
    activeMode.State.SetTemperature(value);
  }
  internal void SetEnthalpy(double value) {
    activeMode.State.SetEnthalpy(value);
  }
  internal void SetEntropy(double value) {
    activeMode.State.SetEntropy(value);
  }
  internal void SetVolume(double value) {
    activeMode.State.SetVolume(value);
  }
  internal void SetVapourFraction(double value) {
    activeMode.State.SetVapourFraction(value);
  }
  internal void SetStateFromPressureTemperature(double first, double second) {
    activeMode.State.SetStateFromPressureTemperature(first, second);
  }
  internal void SetStateFromPressureEnthalpy(double first, double second) {
    activeMode.State.SetStateFromPressureEnthalpy(first, second);
  }
  internal void SetStateFromPressureEntropy(double first, double second) {
    activeMode.State.SetStateFromPressureEntropy(first, second);
  }
  internal void SetStateFromPressureVolume(double first, double second) {
    activeMode.State.SetStateFromPressureVolume(first, second);
  }
  internal void SetStateFromTemperatureEnthalpy(double first, double second) {
    activeMode.State.SetStateFromTemperatureEnthalpy(first, second);
  }
  internal void SetStateFromTemperatureEntropy(double first, double second) {
    activeMode.State.SetStateFromTemperatureEntropy(first, second);
  }
  internal void SetStateFromTemperatureVolume(double first, double second) {
    activeMode.State.SetStateFromTemperatureVolume(first, second);
  }
  internal void SetStateFromEnthalpyEntropy(double first, double second) {
    activeMode.State.SetStateFromEnthalpyEntropy(first, second);
  }
  internal void SetStateFromEnthalpyVolume(double first, double second) {
    activeMode.State.SetStateFromEnthalpyVolume(first, second);
  }
  internal void SetStateFromEntropyVolume(double first, double second) {
    activeMode.State.SetStateFromEntropyVolume(first, second);
  }
  internal void SetStateFromPressureQuality(double first, double second) {
    activeMode.State.SetStateFromPressureQuality(first, second);
  }
  internal void SetStateFromTemperatureQuality(double first, double second) {
    activeMode.State.SetStateFromTemperatureQuality(first, second);
  }
  internal void SetStateFromEnthalpyQuality(double first, double second) {
    activeMode.State.SetStateFromEnthalpyQuality(first, second);
  }
  internal void SetStateFromEntropyQuality(double first, double second) {
    activeMode.State.SetStateFromEntropyQuality(first, second);
  }
  internal void SetStateFromVolumeQuality(double first, double second) {
    activeMode.State.SetStateFromVolumeQuality(first, second);
  }
  /// <summary>
  /// The SetStateBy and SetStateOn methods go to the mode object itself rather than to its State.
  /// </summary>
  internal void SetStateByPressureOnTemperatureLine(double first, double second) {
    activeMode.SetStateByPressureOnTemperatureLine(first, second);
  }
  internal void SetStateByPressureOnEnthalpyLine(double first, double second) {
    activeMode.SetStateByPressureOnEnthalpyLine(first, second);
  }
  internal void SetStateByPressureOnEntropyLine(double first, double second) {
    activeMode.SetStateByPressureOnEntropyLine(first, second);
  }
  internal void SetStateByPressureOnVolumeLine(double first, double second) {
    activeMode.SetStateByPressureOnVolumeLine(first, second);
  }
  internal void SetStateByTemperatureOnEnthalpyLine(double first, double second) {
    activeMode.SetStateByTemperatureOnEnthalpyLine(first, second);
  }
  internal void SetStateByTemperatureOnEntropyLine(double first, double second) {
    activeMode.SetStateByTemperatureOnEntropyLine(first, second);
  }
  internal void SetStateByTemperatureOnVolumeLine(double first, double second) {
    activeMode.SetStateByTemperatureOnVolumeLine(first, second);
  }
  internal void SetStateByEnthalpyOnEntropyLine(double first, double second) {
    activeMode.SetStateByEnthalpyOnEntropyLine(first, second);
  }
  internal void SetStateOnEnthalpyLineByVolume(double first, double second) {
    activeMode.SetStateOnEnthalpyLineByVolume(first, second);
  }
  internal void SetStateOnEntropyLineByVolume(double first, double second) {
    activeMode.SetStateOnEntropyLineByVolume(first, second);
  }
  internal void SetStateByPressureOnQualityLine(double first, double second) {
    activeMode.SetStateByPressureOnQualityLine(first, second);
  }
  internal void SetStateByTemperatureOnQualityLine(double first, double second) {
    activeMode.SetStateByTemperatureOnQualityLine(first, second);
  }
  internal void SetStateByEnthalpyOnQualityLine(double first, double second) {
    activeMode.SetStateByEnthalpyOnQualityLine(first, second);
  }
  internal void SetStateByEntropyOnQualityLine(double first, double second) {
    activeMode.SetStateByEntropyOnQualityLine(first, second);
  }
  internal void SetStateByVolumeOnQualityLine(double first, double second) {
    activeMode.SetStateByVolumeOnQualityLine(first, second);
  }
  /// <summary>
  /// Arrow steps are handled entirely by the active mode.
  /// </summary>
  internal void StepUp() {
    activeMode.StepUp();
  }
  internal void StepDown() {
    activeMode.StepDown();
  }
  internal void StepLeft() {
    activeMode.StepLeft();
  }
  internal void StepRight() {
    activeMode.StepRight();
  }
  internal void ShowMainPanel() {
    // The window is refocused whether or not the reset was confirmed.
    bool confirmed = cycleStore.ConfirmReset();
    MainWindow.Focus();
    if (confirmed) {
      MainWindow.P3RadioMenu.IsChecked = true;
      // The radio item is checked and its click handler is called directly with null arguments, so
      // the handler must accept null sender and arguments.
      MainWindow.OnP3RadioMenuClick(null, null);
      MainWindow.SetP2Available(false);
    }
  }
  internal void ShowSecondPanel() {
    // A successful import switches the window to the P2 panel.
    bool imported = cycleStore.ImportCycles();
    MainWindow.Focus();
    if (imported) {
      MainWindow.P2RadioMenu.IsChecked = true;
      MainWindow.OnP2RadioMenuClick(null, null);
    }
  }
  internal void ShowThirdPanel() {
    // A successful export also switches to the P2 panel, the same as an import.
    bool exported = cycleStore.ExportCycles();
    MainWindow.Focus();
    if (exported) {
      MainWindow.P2RadioMenu.IsChecked = true;
      MainWindow.OnP2RadioMenuClick(null, null);
    }
  }
  internal void FitToWindow() {
    // FitToWindow and ResetZoom do not touch the zoom controller; they call Save and Load on the
    // active mode.
    activeMode.Save();
  }
  internal void ResetZoom() {
    activeMode.Load();
  }
  internal void IncrementZoom() {
    zoom.IncrementZoom();
  }
  internal void DecrementZoom() {
    zoom.DecrementZoom();
  }
  internal void ZoomIn() {
    zoom.ZoomIn();
  }
  internal void ZoomOut() {
    zoom.ZoomOut();
  }
  internal void SetCursorIndex(int index) {
    // Sets the zoom controller's index directly.
    zoom.SetZoomIndex(index);
  }
  internal void RefreshLayers() {
    // Only recentres the zoom on the viewport; the layers are not redrawn here.
    zoom.CenterOnViewport();
  }
  internal static string FormatValue(double value) {
    // The format is chosen by the decade of the absolute value, with exclusive upper bounds: 9.99
    // uses the first format and 10.0 uses the second.
    double magnitude = System.Math.Abs(value);
    if (magnitude < 10.0) {
      return value.ToString(StringTable.bxn(369355671));
    } else if (magnitude < 100.0) {
      return value.ToString(StringTable.bxn(369355676));
    } else if (magnitude < 1000.0) {
      return value.ToString(StringTable.bxn(369355653));
    } else if (magnitude < 10000.0) {
      return value.ToString(StringTable.bxn(369355378));
    } else {
      // From 10000 upward the magnitude is formatted instead of the value, so -12345 and 12345
      // give the same text.
      return magnitude.ToString(StringTable.bxn(369355387));
    }
  }
  internal static string FormatLongValue(double value) {
    // From 100 up this uses FormatValue's formats shifted up two decades (500.0 gets the format
    // FormatValue gives values below 10); below 100 it has two formats of its own.
    double magnitude = System.Math.Abs(value);
    if (magnitude < 10.0) {
      return value.ToString(StringTable.bxn(369355360));
    } else if (magnitude < 100.0) {
      return value.ToString(StringTable.bxn(369355369));
    } else if (magnitude < 1000.0) {
      return value.ToString(StringTable.bxn(369355671));
    } else if (magnitude < 10000.0) {
      return value.ToString(StringTable.bxn(369355676));
    } else if (magnitude < 100000.0) {
      return value.ToString(StringTable.bxn(369355653));
    } else if (magnitude < 1000000.0) {
      return value.ToString(StringTable.bxn(369355378));
    } else {
      // As in FormatValue, the top range formats the magnitude, so the sign is dropped from 1e6
      // upward.
      return magnitude.ToString(StringTable.bxn(369355387));
    }
  }
  internal static string FormatShortValue(double value) {
    // Every branch formats the magnitude, so -5 and 5 produce the same text.
    double magnitude = System.Math.Abs(value);
    if (magnitude < 10.0) {
      return magnitude.ToString(StringTable.bxn(369355350));
    } else if (magnitude < 100.0) {
      return magnitude.ToString(StringTable.bxn(369356473));
    } else if (magnitude < 1000.0) {
      return magnitude.ToString(StringTable.bxn(369356444));
    } else {
      return magnitude.ToString(StringTable.bxn(369355387));
    }
  }
  internal static string FormatTinyValue(double value) {
    // Below 100 this uses FormatShortValue's formats shifted down one decade (0.5 gets the format
    // FormatShortValue gives values below 10); 100 to 1000 has a format of its own.
    double magnitude = System.Math.Abs(value);
    if (magnitude < 1.0) {
      // Like FormatShortValue, all branches format the magnitude, so the sign never appears.
      return magnitude.ToString(StringTable.bxn(369355350));
    } else if (magnitude < 10.0) {
      return magnitude.ToString(StringTable.bxn(369356473));
    } else if (magnitude < 100.0) {
      return magnitude.ToString(StringTable.bxn(369356444));
    } else if (magnitude < 1000.0) {
      return magnitude.ToString(StringTable.bxn(369356421));
    } else {
      return magnitude.ToString(StringTable.bxn(369355387));
    }
  }
}
