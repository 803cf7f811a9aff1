/*
 * Keeps one current steam state for a property diagram and moves it, from a candidate state or by
 * fixed steps, along a line on which the parameter in Mode stays constant. It also draws the
 * cursor, the two dashed level lines and that line. Every state change goes through
 * SetCurrentState, which stores the state, clamps its values when RegionCode is 0, redraws the
 * segment dots and moves the shared AppContext transforms that place the cursor cross and the
 * level lines. ChangeMode must run before the movement methods, because they use Model and
 * CurvePoints built from the current state; ResetToDefaultState does this at start-up. Drawing
 * goes either into AppContext's retained layers, where each RenderOpen replaces that layer's
 * previous content, or, through RenderDiagram and RenderOverlay, into a DrawingContext the caller
 * supplies.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;

// Отрисовка текущего состояния и линий постоянного параметра на диаграмме
internal sealed class DiagramRenderer
{
  // VARIABLES
  
  internal ChartStyleBase Model;                        //Стиль диаграммы
  /// <summary>
  /// Selects the line style through LineStyleRegistry in ChangeMode and RenderDiagram, and decides
  /// which coordinate each Step method and HandleStateChange may change.
  /// </summary>
  internal ConstantKind Mode;                           //Текущий постоянный параметр
  /// <summary>
  /// Rebuilt from the current state by Model.BuildBaseLine; the StateAt… methods search it to move
  /// the state along the line.
  /// </summary>
  internal SteamState[] CurvePoints;                    //Точки линии постоянного параметра, в физических координатах
  /// <summary>
  /// Written by both DrawCurve overloads and read by FindNearestPointIndex, so it matches the last
  /// drawn curve, not necessarily the current CurvePoints.
  /// </summary>
  internal System.Windows.Point[] PlottedPoints;        //Точки линии постоянного параметра, в координатах экрана
  /// <summary>
  /// Simplified or smoothed copy of CurvePoints; only this array is stroked, while the dots come
  /// from CurvePoints.
  /// </summary>
  internal SteamState[] Envelope;                       //Линия для отрисовки, в физических координатах

  /// <summary>
  /// When true, every single-parameter setter clamps its value between RangeLower and RangeUpper,
  /// and RenderDiagram cuts the curve to that range.
  /// </summary>
  internal bool UseRange = false;
  /// <summary>
  /// When true, the DrawCurve overload that has no context only clears the axis layer.
  /// </summary>
  internal bool IsSuppressed = false;

  /// <summary>
  /// Replaced only by SetCurrentState, except in RenderDiagram, which reassigns it directly when
  /// UseRange is set.
  /// </summary>
  private SteamState currentState;                      //Текущее состояние
  /// <summary>
  /// Screen position of currentState on the active axes; IsNearCurrentPoint and DrawLineToPoint use
  /// it.
  /// </summary>
  private Point currentPoint;                           //Текущие экранные координаты состояния

  private SolidColorBrush cursorFill;                   //Кисть для заливки курсора
  private Pen cursorPen;                                //Карандаш для отрисовки окружности курсора
  private Pen levelPen;                                 //Карандаш для отрисовки линий уровня
  private Pen crossPen;                                 //Карандаш для отрисовки перекрестия курсора

  internal Brush PointBrush;                            //Кисть для заливки точек линии

  internal SteamState RangeUpper = new SteamState();    //Верхняя граница диапазона физических координат
  internal SteamState RangeLower = new SteamState();    //Нижняя граница диапазона физических координат
  private SteamState pressedState;                      //Состояние в момент нажатия кнопки мыши
  /// <summary>
  /// Used both as the drawn circle radius and as the half-width of the hit box in
  /// IsNearCurrentPoint.
  /// </summary>
  private double cursorRadius = 4;                      //Радиус курсора мыши


  //CONSTRUCTOR

  internal DiagramRenderer()
  {
    // Brushes and pens must exist before any drawing method runs, because they are drawn with
    // directly and never checked for null.
    InitializeResources();
  }



  //МЕТОД ПОЛУЧЕНИЯ ТЕКУЩИХ ФИЗИЧЕСКИХ КООРДИНАТ
  internal SteamState GetCurrentState()
  {
    return this.currentState;
  }



  //МЕТОД ПОЛУЧЕНИЯ ТЕКУЩИХ ВИЗУАЛЬНЫХ КООРДИНАТ
  internal System.Windows.Point GetCurrentPoint()
  {
    return this.currentPoint;
  }



  //
  // Инициализация
  private void InitializeResources()
  {
    // Each brush and pen is frozen after setup, so it can no longer change and WPF can share it
    // across renders.
    this.cursorFill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.AliceBlue);
    this.cursorFill.Opacity = 0.5;
    this.cursorFill.Freeze();

    this.cursorPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.SteelBlue, 0.8);
    this.cursorPen.Freeze();

    System.Windows.Media.SolidColorBrush l = new System.Windows.Media.SolidColorBrush(Colors.Gray);
    l.Freeze();
    this.levelPen = new System.Windows.Media.Pen(l, 0.3);
    // WPF measures dash lengths in multiples of pen thickness, so with thickness 0.3 each dash and
    // each gap is 10 × 0.3 = 3 units long.
    this.levelPen.DashStyle = new System.Windows.Media.DashStyle(new double[] { 10, 10 }, 0);
    this.levelPen.Freeze();

    this.PointBrush = System.Windows.Media.Brushes.Red;
    this.PointBrush.Freeze();

    this.crossPen = new System.Windows.Media.Pen(System.Windows.Media.Brushes.SteelBlue, 0.3);
    this.crossPen.Freeze();
  }



  //
  // Базовая инициализация
  internal void ResetToDefaultState()
  {
    // The retained cursor and level-line drawings are laid down once here; later state changes
    // only move them through the transforms.
    RenderCursorLayers();
    // currentState must exist before ChangeMode, which builds the base line through it and snaps
    // it onto that line.
    this.currentState = SteamProperties.FindRegionByEnthalpyEntropy(2000000, 5075);
    // The renderer starts in Xconst mode.
    ChangeMode(ConstantKind.Xconst);
  }




  //
  // Обновление при смене типа диаграммы
  internal void UpdateForDiagram(DiagramKind a)
  {
    // Re-applying the same state recomputes currentPoint and the transforms for the new axes, so
    // the cursor lands at the right screen spot.
    SetCurrentState(this.currentState);
    // Model is null until ChangeMode or RenderDiagram has run; skipping the redraw then avoids
    // touching a missing style.
    if (this.Model != null)
    {
      DrawCurve(this.CurvePoints, this.Envelope);
    }
  }




  //
  // Изменение параметра линии
  internal void ApplyGridSetting(NorriVio.DiagramHS.v2_4.EnumSetka t, bool f)
  {
    // Only forwards the option to the diagram; the renderer keeps no copy of it.
    AppContext.Diagram.SetGridOption(t, f);
  }




  //
  // Изменение постоянного параметра
  internal void ChangeMode(ConstantKind t)
  {
    // The order matters: the style must be fetched before the line is built, and the line must
    // exist before the state can be snapped onto it.
    this.Mode = t;
    this.Model = LineStyleRegistry.GetLineStyle(t);
    this.CurvePoints = this.Model.BuildBaseLine(currentState);
    // Snaps the current state to the nearest point of the new line, so the cursor always starts on
    // the line it will move along.
    SteamState c = this.Model.FindNearest(CurvePoints, currentState);
    SetCurrentState(c);
    // ChangeMode always uses Simplify for the stroked line, while RenderDiagram uses Smooth except
    // on pressure–volume axes.
    this.Envelope = this.Model.Simplify(this.CurvePoints);
    DrawCurve(this.CurvePoints, this.Envelope);
  }





  //
  // Отрисовка курсора и линий уровня
  private void RenderCursorLayers()
  {
    // Cross, horizontal line and vertical line each get their own frozen geometry and their own
    // layer, so each can be moved by a separate transform.
    StreamGeometry m11 = new StreamGeometry();

    using (StreamGeometryContext m11_ctx = m11.Open())
    {
      // The cross is drawn around (0,0) with arms of ±10 and is positioned by the transform cursorTransform,
      // so it is built only once.
      m11_ctx.BeginFigure(new Point(-10, 0), true /* is filled */, false /* is closed */);
      m11_ctx.LineTo(new Point(10, 0), true /* is stroked */, true /* is smooth join */);
      m11_ctx.BeginFigure(new Point(0, -10), true /* is filled */, false /* is closed */);
      m11_ctx.LineTo(new Point(0, 10), true /* is stroked */, true /* is smooth join */);
    }
    m11.Freeze();

    // RenderOpen replaces whatever seriesLayer held before, so calling this method again redraws
    // rather than stacks the cursor.
    using (DrawingContext dc_m11 = AppContext.seriesLayer.RenderOpen())
    {
      dc_m11.PushTransform(AppContext.cursorTransform);
      dc_m11.DrawGeometry(null, this.crossPen, m11);
      dc_m11.DrawEllipse(this.cursorFill, this.cursorPen, new System.Windows.Point(0, 0), this.cursorRadius, this.cursorRadius);
      dc_m11.Pop();
    }

    // Horizontal level line: it starts at the origin and is moved vertically through
    // zoomTransform.Y, which SetCurrentState sets.
    StreamGeometry m21 = new StreamGeometry();

    using (StreamGeometryContext m21_ctx = m21.Open())
    {
      m21_ctx.BeginFigure(new Point(0, 0), true /* is filled */, false /* is closed */);
      // Lengths of 1320 and 880 are fixed and span the level lines across the plot; the transforms
      // zoomTransform and panTransform only shift them.
      m21_ctx.LineTo(new Point(1320, 0), true /* is stroked */, true /* is smooth join */);
    }
    m21.Freeze();

    using (DrawingContext dc_m21 = AppContext.highlightLayer.RenderOpen())
    {
      dc_m21.PushTransform(AppContext.zoomTransform);
      dc_m21.DrawGeometry(null, this.levelPen, m21);
      dc_m21.Pop();
    }

    // Vertical level line of length 880, moved horizontally through panTransform.X.
    StreamGeometry m12 = new StreamGeometry();

    using (StreamGeometryContext m12_ctx = m12.Open())
    {
      m12_ctx.BeginFigure(new Point(0, 0), true /* is filled */, false /* is closed */);
      m12_ctx.LineTo(new Point(0, 880), true /* is stroked */, true /* is smooth join */);
    }
    m12.Freeze();

    using (DrawingContext dc_m12 = AppContext.gridLayer.RenderOpen())
    {
      dc_m12.PushTransform(AppContext.panTransform);
      dc_m12.DrawGeometry(null, this.levelPen, m12);
      dc_m12.Pop();
    }
  }



  //
  // Сохранение состояния в момент нажатия на кнопку мыши
  internal void SaveCurrentState()
  {
    // Keeps the state seen when the mouse button went down; only SaveCurrentState writes this
    // field in this class.
    this.pressedState = this.currentState;     
  }



  //
  // Задание новых физических координат
  internal void HandleStateChange(SteamState c)
  {     
    // c is a candidate state whose coordinates come from the active axes; depending on axis kind
    // and Mode, either both coordinates are applied or only one, which moves the state along the
    // constant line. For an axis kind outside the five tested here the call does nothing.
    if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.EnthalpyEntropy)
    {
      // With no constant parameter, the state is rebuilt freely from the two axis values.
      if (Mode == ConstantKind.All)
      {
        SetStateFromEnthalpyEntropy(c.Enthalpy, c.Entropy);
      }
      else if (Mode == ConstantKind.Sconst)
      {
        // линия постоянной энтропии
        SetEnthalpy(c.Enthalpy);
      }
      else if (Mode == ConstantKind.Xconst)
      {
        // On the constant-quality line the coordinate used depends on the current quality: below
        // 0.43 enthalpy, from 0.43 up to below 0.55 pressure, and from 0.55 upward entropy. For
        // example, quality 0.5 takes the pressure branch.
        if (this.currentState.Quality < 0.43)
        {
          SetEnthalpy(c.Enthalpy);
        }
        else
        {
          if (this.currentState.Quality < 0.55) // удержание курсора внутри диапазона смены фазы
          {
            // A candidate with RegionCode 0 is refused: the state stays as it is, and the mouse
            // cursor shows No to signal this.
            if (c.RegionCode == 0)
            {
              AppContext.MainWindow.MainViewbox.Cursor = System.Windows.Input.Cursors.No;
              return; // выход из процедуры
            }
            else
            {
              // The No cursor is cleared only when it was set by the refusal above, so any other
              // cursor stays untouched.
              if (AppContext.MainWindow.MainViewbox.Cursor == System.Windows.Input.Cursors.No)
              {
                AppContext.MainWindow.MainViewbox.Cursor = System.Windows.Input.Cursors.SizeNWSE;
              }
              SetPressure(c.Pressure);
              return; // выход из процедуры
            }
          }
          else
          {
            // Quality 0.55 and above moves by entropy, like the other non-All modes on these axes.
            SetEntropy(c.Entropy);
          }
        }
      }
      else
      {
        // Every other constant mode on enthalpy–entropy axes moves by entropy.
        SetEntropy(c.Entropy);
      }
    }
    else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.TemperatureEntropy)
    {
      // On temperature–entropy axes both Sconst and Xconst move by temperature; the remaining
      // modes move by entropy.
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromTemperatureEntropy(c.Temperature, c.Entropy);
      }
      else if (Mode == ConstantKind.Sconst)
      {
        // линия постоянной энтропии
        SetTemperature(c.Temperature);
      }
      else if (Mode == ConstantKind.Xconst)
      {
        SetTemperature(c.Temperature);
      }
      else
      {
        SetEntropy(c.Entropy);
      }
    }
    else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureEntropy)
    {
      // On pressure–entropy axes only Pconst moves by entropy; every other constant mode moves by
      // pressure.
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureEntropy(c.Pressure, c.Entropy);
      }
      else if (Mode == ConstantKind.Pconst)
      {
        // линия постоянного давления
        SetEntropy(c.Entropy);
      }
      else
      {
        SetPressure(c.Pressure);
      }
    }
    else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureTemperature) // PT
    {
      // On pressure–temperature axes Pconst moves by temperature, other constant modes by
      // pressure.
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureTemperature(c.Pressure, c.Temperature);
      }
      else if (Mode == ConstantKind.Pconst)
      {
        // линия постоянного давления
        SetTemperature(c.Temperature);
      }
      else
      {
        SetPressure(c.Pressure);
      }
    }
    else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureVolume) // PV
    {
      // On pressure–volume axes Pconst moves by specific volume, other constant modes by pressure.
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureVolume(c.Pressure, c.SpecificVolume);
      }
      else if (Mode == ConstantKind.Pconst)
      {
        // линия постоянного давления
        SetVolume(c.SpecificVolume);
      }
      else
      {
        SetPressure(c.Pressure);
      }
    }
  }







  // Контроль попадания экранных координат в зону курсора
  internal bool IsNearCurrentPoint(System.Windows.Point p)
  {
    // The hit zone is a square of side 2 × cursorRadius = 8 around currentPoint, with strict
    // bounds: an offset of 3.9 in both X and Y hits, while 4 misses.
    bool r = false;

    if (System.Math.Abs(p.X - GetCurrentPoint().X) < this.cursorRadius)
    {
      if (System.Math.Abs(p.Y - GetCurrentPoint().Y) < this.cursorRadius)
      {
        r = true;  // попадание в зону курсора
      }
    }

    return r;
  }



  // Контроль попадания экранных координат в зону точек линии
  internal int FindNearestPointIndex(System.Windows.Point p)
  {
    // Returns -1 when no line has been plotted or no point is within AppContext.hitTolerance in
    // both X and Y.
    System.Windows.Point[] a = this.PlottedPoints;

    int r = -1;

    if (a == null)
    {
      return r;
    }

    // The loop does not stop at the first match, so when several points fall inside the tolerance
    // box the highest index is returned.
    for (int i = 0; i < a.Length; i++)
    {
      if (System.Math.Abs(p.X - a[i].X) < AppContext.hitTolerance)
      {
        if (System.Math.Abs(p.Y - a[i].Y) < AppContext.hitTolerance)
        {
          r = i;
        }
      }
    }
    return r;
  }
  
  

  //
  // Отрисовка точек участков для текущего состояния
  internal void DrawStatePoints()
  {
    // These dots go to cursorLayer, the same layer DrawQualityPoints uses, so whichever of the two
    // runs last determines what is shown.
    Segment[] q = AppContext.Diagram.ActiveAxis.GetTickSegments(this.currentState);

    if (q.Length == 0)
    {
      // An empty render pass clears dots left from an earlier state.
      using (AppContext.cursorLayer.RenderOpen())
      {
      } 
      return;
    }

    using (System.Windows.Media.DrawingContext dc_1 = AppContext.cursorLayer.RenderOpen())
    {
      foreach (Segment s in q)
      {
        // Each segment's Span is mapped to screen and marked with a grey dot of radius 0.5.
        System.Windows.Point p = AppContext.Diagram.ActiveAxis.ToPoint(s.Span);
        dc_1.DrawEllipse(System.Windows.Media.Brushes.Gray, null, p, 0.5, 0.5);
      }
    }
  }



  // Отрисовка точек линии постоянной степени сухости
  internal void DrawQualityPoints()
  {
    // Builds the constant-quality line through the current quality, so the dots follow the line of
    // the current dryness.
    SteamState[] q = SteamSegments.BuildQualitySegments(this.currentState.Quality);

    if (q.Length == 0)
    {
      using (AppContext.cursorLayer.RenderOpen())
      {
      }
      return;
    }

    using (System.Windows.Media.DrawingContext dc_1 = AppContext.cursorLayer.RenderOpen())
    {

      foreach (SteamState q_s in q)
      {
        // Each state is wrapped in a StateVector because ToPoint is called here with that type.
        System.Windows.Point p = AppContext.Diagram.ActiveAxis.ToPoint(new StateVector(q_s));
        dc_1.DrawEllipse(System.Windows.Media.Brushes.Gray, null, p, 0.5, 0.5);
      }
    }
  }



  //
  // Задание новых физических координат без тестирования
  internal void SetCurrentState(SteamState c)
  {
    // A null state is ignored, which leaves the state, the cursor and the transforms unchanged;
    // every setter relies on this when a lookup finds nothing.
    if (c == null)
    {
      return;
    }

    // Segment dots are redrawn before clamping, so they use the values as given.
    this.currentState = c;
    DrawStatePoints();
    // Values are clamped only for RegionCode 0, for example a temperature of 3000 becomes 2323.15;
    // states from any other region keep their values as given.
    if (this.currentState.RegionCode == 0) // ограничить значения параметров
    {
      this.currentState.Pressure = SteamConstants.ClampBetween(this.currentState.Pressure, -1000000, 102500000);
      this.currentState.Temperature = SteamConstants.ClampBetween(this.currentState.Temperature, 258.15, 2323.15);
      this.currentState.Enthalpy = SteamConstants.ClampBetween(this.currentState.Enthalpy, -80000, 7600000);
      this.currentState.Entropy = SteamConstants.ClampBetween(this.currentState.Entropy, -100, 400000);
      this.currentState.SpecificVolume = SteamConstants.ClampBetween(this.currentState.SpecificVolume, 0.0, 1800.0);
    }
    // The screen point has to be recomputed after clamping, because clamping can move the state.
    this.currentPoint = AppContext.Diagram.ActiveAxis.ToPoint(GetCurrentState());     // для контроля попадания в зоны чувствительности
    // panTransform moves the vertical level line along X, zoomTransform moves the horizontal line
    // along Y, and cursorTransform moves the cross on both axes; the geometry itself is never
    // rebuilt.
    AppContext.panTransform.X = currentPoint.X;
    AppContext.zoomTransform.Y = currentPoint.Y;
    AppContext.cursorTransform.X = currentPoint.X;
    AppContext.cursorTransform.Y = currentPoint.Y;
  }



  //
  // Отрисовка линии постоянного параметра
  private void DrawCurve(SteamState[] p, SteamState[] l)
  {
    // A null array, the default style or suppression clears the curve; an empty RenderOpen
    // replaces the layer's previous drawing with nothing.
    if (p == null || l == null || this.Model is DefaultChartStyle || this.IsSuppressed)
    {
      using (AppContext.axisLayer.RenderOpen())
      {
      }
      return;
    }

    // PlottedPoints is refreshed here, so hit testing tracks the last curve drawn to the axis
    // layer.
    this.PlottedPoints = AppContext.Diagram.ActiveAxis.ToPoints(p);                                  // для контроля попадания в зоны координат точки
    System.Windows.Point[] m42 = AppContext.Diagram.ActiveAxis.ToPoints(l);
    System.Windows.Media.StreamGeometry dgm0 = new System.Windows.Media.StreamGeometry();
    // BuildGeometry needs at least one point in the envelope.
    BuildGeometry(dgm0, m42);

    // The stroked envelope goes first, so the red dots from CurvePoints lie on top of it.
    using (System.Windows.Media.DrawingContext dc_1 = AppContext.axisLayer.RenderOpen())
    {
      dc_1.DrawGeometry(null, this.Model.GetPen() /* geometry pen*/, dgm0);

      for (int i = 0; i < this.PlottedPoints.Length; i++)
      {
        dc_1.DrawEllipse(this.PointBrush, null, this.PlottedPoints[i], 0.75, 0.75);
      }
    }
  }



  // Отрисовка линии от текущего состояния до заданного
  internal void DrawLineToPoint(SteamState p)
  {
    // Needs Model to be set, because the line uses the style's pen.
    System.Windows.Point p1 = AppContext.Diagram.ActiveAxis.ToPoint(p);
    using (System.Windows.Media.DrawingContext dc_3 = AppContext.baseLayer.RenderOpen())
    {
      // baseLayer is replaced on each call, so only the latest line to a point or range line
      // remains visible.
      dc_3.DrawLine(this.Model.GetPen(), this.currentPoint, p1);
    }
  }




  //
  // Отрисовка линии между границами диапазона
  internal void DrawRangeLine()
  {
    // RangeUpper and RangeLower are new SteamState objects until a caller sets them, and this line
    // is drawn with whatever values they hold.
    System.Windows.Point p = AppContext.Diagram.ActiveAxis.ToPoint(RangeUpper);
    System.Windows.Point l = AppContext.Diagram.ActiveAxis.ToPoint(RangeLower);
    using (System.Windows.Media.DrawingContext dc_3 = AppContext.baseLayer.RenderOpen())
    {
      // A new grey pen of width 2 is created on every call, unlike the frozen pens made in
      // InitializeResources.
      dc_3.DrawLine(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Gray, 2), p, l);
    }
  }


  


  //
  // Отрисовка геометрии кривых
  private void BuildGeometry(System.Windows.Media.StreamGeometry g, System.Windows.Point[] p)
  {
    // p must hold at least one point: p[0] starts the figure, and PolyLineTo then passes through
    // all points, p[0] included.
    using (System.Windows.Media.StreamGeometryContext c = g.Open())
    {
      c.BeginFigure(p[0], true /* is filled */, false /* is closed */);
      c.PolyLineTo(p, true /* is stroked */, true /* is smooth join */);
    }
    // The geometry is frozen so it can no longer change once drawn.
    g.Freeze();
  }

  


  //
  // Базовая отрисовка линии постоянного параметра и курсора
  internal void RenderDiagram(System.Windows.Media.DrawingContext dc_1)
  {
    // определить диаграмму
    this.Model = LineStyleRegistry.GetLineStyle(this.Mode);

    // дополнить параметры
    this.CurvePoints = this.Model.BuildBaseLine(currentState);

    // Range clipping runs before the envelope is built, so the stroked line and the dots both stay
    // within the range.
    if (this.UseRange == true)
    {
      // The range here comes from the RangeUpper and RangeLower fields, the same ones the
      // single-parameter setters clamp against.
      this.CurvePoints = this.Model.BuildPath(this.CurvePoints, this.RangeUpper, this.RangeLower);   // ограничить кривую диапазоном
      // The state is written directly, not through SetCurrentState, so currentPoint and the
      // transforms keep the values set by the last SetCurrentState call.
      this.currentState = this.Model.FindNearest(this.CurvePoints, this.currentState);     // переопределить текущую точку кривой
    }

    // Pressure–volume axes use Simplify for the envelope; every other axis kind uses Smooth.
    if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureVolume)
    {
      this.Envelope = this.Model.Simplify(this.CurvePoints);
    }
    else
    {
      this.Envelope = this.Model.Smooth(this.CurvePoints);
    }

    // отрисовка графика
    if (this.Mode != ConstantKind.All && this.CurvePoints != null && this.Envelope != null)
    {
      // No curve is drawn in All mode, since no parameter is held constant then.
      DrawCurve(this.CurvePoints, this.Envelope, dc_1);
    }

    // Cursor and segment dots are drawn after the curve, so they appear above it.
    DrawCursor(dc_1);
    DrawSegmentPoints(dc_1);
  }


  //
  // Отрисовка курсора и точек участков
  internal void RenderOverlay(System.Windows.Media.DrawingContext dc_1)
  {
    // Draws only the cursor parts and the segment dots, leaving out the curve, into the caller's
    // context.
    DrawCursor(dc_1);
    DrawSegmentPoints(dc_1);
  }

  // Отрисовка точек участков для текущего состояния
  private void DrawSegmentPoints(System.Windows.Media.DrawingContext dc_1)
  {
    // Unlike DrawStatePoints, this needs no empty case: an empty array simply draws nothing in the
    // caller's context.
    Segment[] q = AppContext.Diagram.ActiveAxis.GetTickSegments(this.currentState);

    foreach (Segment q_s in q)
    {
      System.Windows.Point p = AppContext.Diagram.ActiveAxis.ToPoint(q_s.Span);
      dc_1.DrawEllipse(System.Windows.Media.Brushes.Gray, null, p, 0.5, 0.5);
    }
  }



  // Отрисовка курсора
  private void DrawCursor(System.Windows.Media.DrawingContext dc_1)
  {
    // создание геометрии
    System.Windows.Media.StreamGeometry dgm5_1 = new System.Windows.Media.StreamGeometry();
    // The cross is rebuilt on every call here, because the caller's context keeps no geometry
    // between calls.
    using (System.Windows.Media.StreamGeometryContext ctx_5_1 = dgm5_1.Open())
    {
      ctx_5_1.BeginFigure(new Point(-10, 0), true /* is filled */, false /* is closed */);
      ctx_5_1.LineTo(new Point(10, 0), true /* is stroked */, true /* is smooth join */);
      ctx_5_1.BeginFigure(new Point(0, -10), true /* is filled */, false /* is closed */);
      ctx_5_1.LineTo(new Point(0, 10), true /* is stroked */, true /* is smooth join */);
    }
    dgm5_1.Freeze();

    // The transform must be popped after the cursor parts, or the level lines below would be
    // shifted too.
    dc_1.PushTransform(AppContext.cursorTransform);
    dc_1.DrawGeometry(null, this.crossPen, dgm5_1);

    // The circle is drawn without fill here, while the retained version in RenderCursorLayers uses
    // a half-transparent fill.
    dc_1.DrawEllipse(null, this.cursorPen, new Point(0, 0), this.cursorRadius, this.cursorRadius);

    // A green dot of radius 0.75 marks the exact state point at the centre of the cross.
    dc_1.DrawEllipse(System.Windows.Media.Brushes.Green, null, new Point(0, 0), 0.75, 0.75);

    dc_1.Pop();

    // горизонтальная линия
    System.Windows.Media.StreamGeometry dgm5_2 = new System.Windows.Media.StreamGeometry();
    // Same length and transform as the retained horizontal level line, so both draw paths place it
    // alike.
    using (System.Windows.Media.StreamGeometryContext ctx_5_2 = dgm5_2.Open())
    {
      ctx_5_2.BeginFigure(new Point(0, 0), true /* is filled */, false /* is closed */);
      ctx_5_2.LineTo(new Point(1320, 0), true /* is stroked */, true /* is smooth join */);
    }
    dgm5_2.Freeze();
    dc_1.PushTransform(AppContext.zoomTransform);
    dc_1.DrawGeometry(null, this.levelPen, dgm5_2);
    dc_1.Pop();

    // вертикальная линия
    System.Windows.Media.StreamGeometry dgm5_3 = new System.Windows.Media.StreamGeometry();
    // Same 880-unit vertical level line, moved along X by panTransform.
    using (System.Windows.Media.StreamGeometryContext ctx_5_3 = dgm5_3.Open())
    {
      ctx_5_3.BeginFigure(new Point(0, 0), true /* is filled */, false /* is closed */);
      ctx_5_3.LineTo(new Point(0, 880), true /* is stroked */, true /* is smooth join */);
    }
    dgm5_3.Freeze();
    dc_1.PushTransform(AppContext.panTransform);
    dc_1.DrawGeometry(null, this.levelPen, dgm5_3);
    dc_1.Pop();
  }



  // Отрисовка линии постоянного параметра в заданном контексте
  private void DrawCurve(SteamState[] c, SteamState[] m42, System.Windows.Media.DrawingContext dc_1)
  {
    // This overload also writes PlottedPoints, so hit testing follows whichever draw path ran
    // last.
    this.PlottedPoints = AppContext.Diagram.ActiveAxis.ToPoints(c);        // для контроля попадания в зоны координат точки
    System.Windows.Point[] m42_1 = AppContext.Diagram.ActiveAxis.ToPoints(m42);

    System.Windows.Media.StreamGeometry dgm = new System.Windows.Media.StreamGeometry();
    BuildGeometry(dgm, m42_1);

    // The pen is cloned before its brush opacity is set to 1; a WPF Clone is a separate,
    // changeable copy, so the style's own pen is left as it was.
    System.Windows.Media.Pen m13 = Model.GetPen().Clone();
    m13.Brush.Opacity = 1;
    dc_1.DrawGeometry(null, m13, dgm);

    // Dots are drawn at every point of CurvePoints, not at the points of the envelope.
    for (int i = 0; i < this.PlottedPoints.Length; i++)
    {
      dc_1.DrawEllipse(this.PointBrush, null, this.PlottedPoints[i], 0.75, 0.75);
    }
  }



  //
  // Перемещение вдоль линии по одному параметру
  internal void SetPressure(double v)
  {
    // With UseRange on, the value is clamped first: with RangeLower.Pressure 100000 and
    // RangeUpper.Pressure 1000000, a request of 2000000 becomes 1000000.
    if (this.UseRange)
    {
      v = SteamConstants.ClampBetween(v, this.RangeLower.Pressure, this.RangeUpper.Pressure);
    }
    // The style finds the point on CurvePoints for the requested pressure; a null result leaves
    // the state unchanged.
    SteamState c = this.Model.StateAtPressure(this.CurvePoints, this.currentState, v);
    SetCurrentState(c);
  }

  /// <summary>
  /// Same pattern by temperature: clamp to the range when UseRange is set, then look up the point
  /// on CurvePoints.
  /// </summary>
  internal void SetTemperature(double v)
  {
    if (this.UseRange)
    {
      v = SteamConstants.ClampBetween(v, this.RangeLower.Temperature, this.RangeUpper.Temperature);
    }
    SteamState c = this.Model.StateAtTemperature(this.CurvePoints, this.currentState, v);
    SetCurrentState(c);
  }

  /// <summary>
  /// Same pattern by enthalpy.
  /// </summary>
  internal void SetEnthalpy(double v)
  {
    if (this.UseRange)
    {
      v = SteamConstants.ClampBetween(v, this.RangeLower.Enthalpy, this.RangeUpper.Enthalpy);
    }
    SteamState c = this.Model.StateAtEnthalpy(this.CurvePoints, this.currentState, v);
    SetCurrentState(c);
  }

  /// <summary>
  /// Same pattern by entropy.
  /// </summary>
  internal void SetEntropy(double v)
  {
    if (this.UseRange)
    {
      v = SteamConstants.ClampBetween(v, this.RangeLower.Entropy, this.RangeUpper.Entropy);
    }
    SteamState c = this.Model.StateAtEntropy(this.CurvePoints, this.currentState, v);
    SetCurrentState(c);
  }

  /// <summary>
  /// Same pattern by specific volume.
  /// </summary>
  internal void SetVolume(double v)
  {
    if (this.UseRange)
    {
      v = SteamConstants.ClampBetween(v, this.RangeLower.SpecificVolume, this.RangeUpper.SpecificVolume);
    }
    SteamState c = this.Model.StateAtVolume(this.CurvePoints, this.currentState, v);
    SetCurrentState(c);
  }

  /// <summary>
  /// Same pattern by quality; the range bounds are the Quality fields of RangeLower and RangeUpper.
  /// </summary>
  internal void SetVapourFraction(double v)
  {
    if (this.UseRange)
    {
      v = SteamConstants.ClampBetween(v, this.RangeLower.Quality, this.RangeUpper.Quality);
    }
    SteamState c = this.Model.StateAtQuality(this.CurvePoints, this.currentState, v);
    SetCurrentState(c);
  }



  //
  // Задание состояния по паре параметров
  internal void SetStateFromPressureTemperature(double a, double b)
  {
    // Each pair setter calls one SteamProperties lookup on the two values and sends its result
    // through SetCurrentState.
    SetCurrentState(SteamProperties.FindRegion(a, b));
  }

  internal void SetStateFromPressureEnthalpy(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByPressureEnthalpy(a, b));
  }

  internal void SetStateFromPressureEntropy(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByPressureEntropy(a, b));
  }

  internal void SetStateFromPressureVolume(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByPressureVolume(a, b));
  }

  internal void SetStateFromTemperatureEnthalpy(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByTemperatureEnthalpy(a, b));
  }

  internal void SetStateFromTemperatureEntropy(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByTemperatureEntropy(a, b));
  }

  internal void SetStateFromTemperatureVolume(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByTemperatureVolume(a, b));
  }

  internal void SetStateFromEnthalpyEntropy(double a, double b)
  {
    SetCurrentState(SteamProperties.FindRegionByEnthalpyEntropy(a, b));
  }

  internal void SetStateFromEnthalpyVolume(double a, double b)
  {
    // The arguments are passed in reverse: specific volume b first, then enthalpy a.
    SetCurrentState(SteamProperties.FindRegionByVolumeEnthalpy(b, a));
  }

  internal void SetStateFromEntropyVolume(double a, double b)
  {
    // Also reversed: specific volume b comes before entropy a.
    SetCurrentState(SteamProperties.FindRegionByVolumeEntropy(b, a));
  }

  internal void SetStateFromPressureQuality(double a, double b)
  {
    // Pressure and quality are passed in the same order they arrive in.
    SetCurrentState(SteamProperties.CreateSaturationPoint(a, b));
  }

  internal void SetStateFromTemperatureQuality(double a, double b)
  {
    SetCurrentState(SteamProperties.CreateSaturationPointAlt(a, b));
  }

  internal void SetStateFromEnthalpyQuality(double a, double b)
  {
    // Reversed: quality b first, then enthalpy a; the entropy and volume versions below follow the
    // same order.
    SetCurrentState(SteamProperties.CreateMixtureByQuality(b, a));
  }

  internal void SetStateFromEntropyQuality(double a, double b)
  {
    SetCurrentState(SteamProperties.CreateMixtureByQualityAlt(b, a));
  }

  internal void SetStateFromVolumeQuality(double a, double b)
  {
    SetCurrentState(SteamProperties.CreateMixtureByQualityB(b, a));
  }



  //
  // Задание состояния на линии постоянного параметра
  internal void SetStateByPressureOnTemperatureLine(double a, double b)
  {
    // b is the value held constant on the line and is limited to 273.15–2273.15 first; a is then
    // the pressure at which the line's segments are interpolated.
    b = SteamConstants.ClampBetween(b, 273.15, 2273.15);
    SteamState[] l = SteamSegments.BuildTemperatureSegments(b);
    SetCurrentState(SteamSegments.InterpolateTemperatureSegmentsByPressure(l, b, a));
  }

  internal void SetStateByPressureOnEnthalpyLine(double a, double b)
  {
    // Lines of constant enthalpy, entropy and volume limit b to the chart's own bounds from
    // SteamConstants before building segments.
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumEnthalpy, SteamConstants.ChartMaximumEnthalpy);
    SteamState[] l = SteamSegments.BuildEnthalpySegments(b);
    SetCurrentState(SteamSegments.InterpolateEnthalpySegmentsByPressure(l, b, a));
  }

  internal void SetStateByPressureOnEntropyLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumEntropy, SteamConstants.ChartMaximumEntropy);
    SteamState[] l = SteamSegments.BuildEntropySegments(b);
    SetCurrentState(SteamSegments.InterpolateEntropySegmentsByPressure(l, b, a));
  }

  internal void SetStateByPressureOnVolumeLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumVolume, SteamConstants.ChartMaximumVolume);
    SteamState[] l = SteamSegments.BuildVolumeSegments(b);
    SetCurrentState(SteamSegments.InterpolateVolumeSegmentsByPressure(l, b, a));
  }

  internal void SetStateByTemperatureOnEnthalpyLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumEnthalpy, SteamConstants.ChartMaximumEnthalpy);
    SteamState[] l = SteamSegments.BuildEnthalpySegments(b);
    SetCurrentState(SteamSegments.InterpolateEnthalpySegmentsByTemperature(l, b, a));
  }

  internal void SetStateByTemperatureOnEntropyLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumEntropy, SteamConstants.ChartMaximumEntropy);
    SteamState[] l = SteamSegments.BuildEntropySegments(b);
    SetCurrentState(SteamSegments.InterpolateEntropySegmentsByTemperature(l, b, a));
  }

  internal void SetStateByTemperatureOnVolumeLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumVolume, SteamConstants.ChartMaximumVolume);
    SteamState[] l = SteamSegments.BuildVolumeSegments(b);
    SetCurrentState(SteamSegments.InterpolateVolumeSegmentsByTemperature(l, b, a));
  }

  internal void SetStateByEnthalpyOnEntropyLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, SteamConstants.ChartMinimumEntropy, SteamConstants.ChartMaximumEntropy);
    SteamState[] l = SteamSegments.BuildEntropySegments(b);
    SetCurrentState(SteamSegments.InterpolateEntropySegmentsByEnthalpy(l, b, a));
  }

  internal void SetStateOnEnthalpyLineByVolume(double a, double b)
  {
    // Here the roles are swapped: a sets the constant enthalpy line and b is the specific volume
    // looked up on it.
    a = SteamConstants.ClampBetween(a, SteamConstants.ChartMinimumEnthalpy, SteamConstants.ChartMaximumEnthalpy);
    SteamState[] l = SteamSegments.BuildEnthalpySegments(a);
    SetCurrentState(SteamSegments.InterpolateEnthalpySegmentsByVolume(l, a, b));
  }

  internal void SetStateOnEntropyLineByVolume(double a, double b)
  {
    a = SteamConstants.ClampBetween(a, SteamConstants.ChartMinimumEntropy, SteamConstants.ChartMaximumEntropy);
    SteamState[] l = SteamSegments.BuildEntropySegments(a);
    SetCurrentState(SteamSegments.InterpolateEntropySegmentsByVolume(l, a, b));
  }

  internal void SetStateByPressureOnQualityLine(double a, double b)
  {
    // Quality lines limit b to 0–1 before the segments are built, so for example 1.2 builds the
    // line for 1.
    b = SteamConstants.ClampBetween(b, 0, 1);
    SteamState[] l = SteamSegments.BuildQualitySegments(b);
    SetCurrentState(SteamSegments.InterpolateQualitySegmentsByPressure(l, b, a));
  }

  internal void SetStateByTemperatureOnQualityLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, 0, 1);
    SteamState[] l = SteamSegments.BuildQualitySegments(b);
    SetCurrentState(SteamSegments.InterpolateQualitySegmentsByTemperature(l, b, a));
  }

  internal void SetStateByEnthalpyOnQualityLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, 0, 1);
    SteamState[] l = SteamSegments.BuildQualitySegments(b);
    SetCurrentState(SteamSegments.InterpolateQualitySegmentsByEnthalpy(l, b, a));
  }

  internal void SetStateByEntropyOnQualityLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, 0, 1);
    SteamState[] l = SteamSegments.BuildQualitySegments(b);
    SetCurrentState(SteamSegments.InterpolateQualitySegmentsByEntropy(l, b, a));
  }

  internal void SetStateByVolumeOnQualityLine(double a, double b)
  {
    b = SteamConstants.ClampBetween(b, 0, 1);
    SteamState[] l = SteamSegments.BuildQualitySegments(b);
    SetCurrentState(SteamSegments.InterpolateQualitySegmentsByVolume(l, b, a));
  }



  //
  // Шаг влево по оси абсцисс
  internal void StepLeft()
  {
    // Each axis kind steps its abscissa by a fixed amount: entropy by 1, temperature by 0.1 and
    // specific volume by 1e-05. A mode that holds the abscissa constant returns without moving.
    DiagramKind k = AppContext.Diagram.ActiveAxis.Kind;

    if (k == DiagramKind.EnthalpyEntropy || k == DiagramKind.TemperatureEntropy || k == DiagramKind.PressureEntropy)
    {
      if (this.Mode == ConstantKind.Sconst)
      {
        return;
      }
      // In All mode the state is rebuilt from the unchanged ordinate and the new entropy, for
      // example enthalpy 2800000 with entropy 6000 becomes 2800000 with 5999.
      double s = this.currentState.Entropy - 1;
      if (this.Mode == ConstantKind.All)
      {
        if (k == DiagramKind.EnthalpyEntropy)
        {
          SetStateFromEnthalpyEntropy(this.currentState.Enthalpy, s);
        }
        else if (k == DiagramKind.TemperatureEntropy)
        {
          SetStateFromTemperatureEntropy(this.currentState.Temperature, s);
        }
        else
        {
          SetStateFromPressureEntropy(this.currentState.Pressure, s);
        }
      }
      else if (this.Mode == ConstantKind.Xconst && 0.36 < this.currentState.Quality && this.currentState.Quality < 0.57)
      {
        // в области смены фазы перемещение по температуре
        SetTemperature(this.currentState.Temperature - 0.1);
      }
      else
      {
        // Other constant modes move along their line by entropy; the Xconst case between quality
        // 0.36 and 0.57 steps temperature instead.
        SetEntropy(s);
      }
    }
    else if (k == DiagramKind.PressureTemperature)
    {
      // On pressure–temperature axes a Tconst line cannot move along X.
      if (this.Mode == ConstantKind.Tconst)
      {
        return;
      }
      // Temperature moves in steps of 0.1.
      double t = this.currentState.Temperature - 0.1;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureTemperature(this.currentState.Pressure, t);
      }
      else
      {
        SetTemperature(t);
      }
    }
    else if (k == DiagramKind.PressureVolume)
    {
      // A Vconst line cannot move along the specific-volume axis.
      if (this.Mode == ConstantKind.Vconst)
      {
        return;
      }
      // Specific volume moves in steps of 1e-05.
      double v = this.currentState.SpecificVolume - 1e-05;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureVolume(this.currentState.Pressure, v);
      }
      else
      {
        SetVolume(v);
      }
    }
  }



  //
  // Шаг вправо по оси абсцисс
  internal void StepRight()
  {
    // Mirrors StepLeft with the step signs reversed; the same modes block movement.
    DiagramKind k = AppContext.Diagram.ActiveAxis.Kind;

    if (k == DiagramKind.EnthalpyEntropy || k == DiagramKind.TemperatureEntropy || k == DiagramKind.PressureEntropy)
    {
      if (this.Mode == ConstantKind.Sconst)
      {
        return;
      }
      // Entropy grows by 1, for example 6000 becomes 6001.
      double s = this.currentState.Entropy + 1;
      if (this.Mode == ConstantKind.All)
      {
        if (k == DiagramKind.EnthalpyEntropy)
        {
          SetStateFromEnthalpyEntropy(this.currentState.Enthalpy, s);
        }
        else if (k == DiagramKind.TemperatureEntropy)
        {
          SetStateFromTemperatureEntropy(this.currentState.Temperature, s);
        }
        else
        {
          SetStateFromPressureEntropy(this.currentState.Pressure, s);
        }
      }
      else if (this.Mode == ConstantKind.Xconst && 0.36 < this.currentState.Quality && this.currentState.Quality < 0.57)
      {
        // в области смены фазы перемещение по температуре
        SetTemperature(this.currentState.Temperature + 0.1);
      }
      else
      {
        SetEntropy(s);
      }
    }
    else if (k == DiagramKind.PressureTemperature)
    {
      if (this.Mode == ConstantKind.Tconst)
      {
        return;
      }
      double t = this.currentState.Temperature + 0.1;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureTemperature(this.currentState.Pressure, t);
      }
      else
      {
        SetTemperature(t);
      }
    }
    else if (k == DiagramKind.PressureVolume)
    {
      if (this.Mode == ConstantKind.Vconst)
      {
        return;
      }
      double v = this.currentState.SpecificVolume + 1e-05;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromPressureVolume(this.currentState.Pressure, v);
      }
      else
      {
        SetVolume(v);
      }
    }
  }



  //
  // Шаг вверх по оси ординат
  internal void StepUp()
  {
    // Each axis kind steps its ordinate: enthalpy by 1000, temperature by 0.1 and pressure by
    // 10000. A mode that holds the ordinate constant returns without moving.
    DiagramKind k = AppContext.Diagram.ActiveAxis.Kind;

    if (k == DiagramKind.EnthalpyEntropy)
    {
      if (this.Mode == ConstantKind.Hconst)
      {
        return;
      }
      // Enthalpy step of 1000, for example 2000000 becomes 2001000.
      double h = this.currentState.Enthalpy + 1000;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromEnthalpyEntropy(h, this.currentState.Entropy);
      }
      else if (this.Mode == ConstantKind.Xconst && this.currentState.Enthalpy > SteamConstants.CriticalPointWater.Enthalpy)
      {
        // On the constant-quality line, above the critical-point enthalpy the state moves by 0.1
        // in temperature rather than by enthalpy.
        SetTemperature(this.currentState.Temperature + 0.1);
      }
      else
      {
        SetEnthalpy(h);
      }
    }
    else if (k == DiagramKind.TemperatureEntropy)
    {
      // On temperature–entropy axes the ordinate is temperature, so Tconst blocks the step.
      if (this.Mode == ConstantKind.Tconst)
      {
        return;
      }
      double t = this.currentState.Temperature + 0.1;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromTemperatureEntropy(t, this.currentState.Entropy);
      }
      else
      {
        SetTemperature(t);
      }
    }
    else if (k == DiagramKind.PressureEntropy || k == DiagramKind.PressureTemperature || k == DiagramKind.PressureVolume)
    {
      // All three pressure-based axes share the pressure ordinate, so Pconst blocks the step on
      // each of them.
      if (this.Mode == ConstantKind.Pconst)
      {
        return;
      }
      // Pressure step of 10000; in All mode the other coordinate is taken from the axis kind.
      double p = this.currentState.Pressure + 10000;
      if (this.Mode == ConstantKind.All)
      {
        if (k == DiagramKind.PressureEntropy)
        {
          SetStateFromPressureEntropy(p, this.currentState.Entropy);
        }
        else if (k == DiagramKind.PressureTemperature)
        {
          SetStateFromPressureTemperature(p, this.currentState.Temperature);
        }
        else
        {
          SetStateFromPressureVolume(p, this.currentState.SpecificVolume);
        }
      }
      else
      {
        SetPressure(p);
      }
    }
  }



  //
  // Шаг вниз по оси ординат
  internal void StepDown()
  {
    // Mirrors StepUp with negative steps and the same blocking modes.
    DiagramKind k = AppContext.Diagram.ActiveAxis.Kind;

    if (k == DiagramKind.EnthalpyEntropy)
    {
      if (this.Mode == ConstantKind.Hconst)
      {
        return;
      }
      // Enthalpy drops by 1000, for example 2000000 becomes 1999000.
      double h = this.currentState.Enthalpy - 1000;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromEnthalpyEntropy(h, this.currentState.Entropy);
      }
      else if (this.Mode == ConstantKind.Xconst && this.currentState.Enthalpy > SteamConstants.CriticalPointWater.Enthalpy)
      {
        // Same rule as in StepUp: above the critical-point enthalpy, Xconst steps temperature down
        // by 0.1.
        SetTemperature(this.currentState.Temperature - 0.1);
      }
      else
      {
        SetEnthalpy(h);
      }
    }
    else if (k == DiagramKind.TemperatureEntropy)
    {
      if (this.Mode == ConstantKind.Tconst)
      {
        return;
      }
      double t = this.currentState.Temperature - 0.1;
      if (this.Mode == ConstantKind.All)
      {
        SetStateFromTemperatureEntropy(t, this.currentState.Entropy);
      }
      else
      {
        SetTemperature(t);
      }
    }
    else if (k == DiagramKind.PressureEntropy || k == DiagramKind.PressureTemperature || k == DiagramKind.PressureVolume)
    {
      if (this.Mode == ConstantKind.Pconst)
      {
        return;
      }
      double p = this.currentState.Pressure - 10000;
      if (this.Mode == ConstantKind.All)
      {
        if (k == DiagramKind.PressureEntropy)
        {
          SetStateFromPressureEntropy(p, this.currentState.Entropy);
        }
        else if (k == DiagramKind.PressureTemperature)
        {
          SetStateFromPressureTemperature(p, this.currentState.Temperature);
        }
        else
        {
          SetStateFromPressureVolume(p, this.currentState.SpecificVolume);
        }
      }
      else
      {
        SetPressure(p);
      }
    }
  }



  //
  // Курсор для текущей диаграммы
  internal System.Windows.Input.Cursor GetCursor()
  {
    // Model must be set before this call; the style chooses the cursor for the active axis kind.
    return this.Model.GetCursor(AppContext.Diagram.ActiveAxis.Kind);
  }
}
