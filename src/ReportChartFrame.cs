/*
 * Draws a zoomable, scrolled view of a diagram grid inside a fixed 640-unit square frame, with
 * labelled axes along its top and left edges. The constructor reads the zoom and view center once,
 * and ComputeViewport turns them into the first visible column and row plus a scroll offset.
 * Render uses that state for every layer. It draws both axes in frame coordinates, then
 * translates, clips and scales so the grid, layers and active mode's drawing appear scrolled to
 * the viewport, which is clamped to 66 columns and 44 rows. Each axis walks cell centers 20 × zoom
 * apart and labels only values that land on an interval chosen from the diagram kind and zoom
 * thresholds.
 */
using System;

using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Markup;
using Microsoft.Win32;
using System.Windows.Ink;
using NorriVio.DiagramHS.v2_4;


internal sealed class ReportChartFrame {
    
    /// <summary>
    /// Frame rectangle in parent coordinates. Render translates to its origin, and 5760/9 makes it
    /// a 640-unit square that every visible-cell count and axis loop is measured against.
    /// </summary>
    private readonly Rect plotArea = new Rect(100, 100, 5760.0 / 9, 5760.0 / 9);
    
    /// <summary>
    /// Supplies the mode objects compared with AppContext.activeMode and the data store whose route
    /// Render draws.
    /// </summary>
    private AppContext owner;
    
    /// <summary>
    /// Zoom thresholds for the horizontal labels; the three thresholds give the non-pressure-volume
    /// kinds four label intervals, the coarsest below 0.85.
    /// </summary>
    private readonly double[] horizontalZoomSteps = new double[] {
            0.85,
            1.7,
            4.0};
    
    /// <summary>
    /// Zoom thresholds for the vertical labels. The two thresholds give three label densities.
    /// </summary>
    private readonly double[] verticalZoomSteps = new double[] {
            0.85,
            2.2};
    
    /// <summary>
    /// Captured at construction; one grid cell spans 20 × zoom frame units, so zoom 2 gives 40-unit
    /// cells and 16 visible columns.
    /// </summary>
    private double zoom;
    
    /// <summary>
    /// Scaled content x shown at the frame's left edge, always a whole number of cells.
    /// </summary>
    private double viewOffsetX;
    
    /// <summary>
    /// Scaled content y shown at the frame's top edge; it can fall mid-cell so the rows end flush
    /// with the bottom edge.
    /// </summary>
    private double viewOffsetY;
    
    /// <summary>
    /// Index of the leftmost visible column; horizontal labels start from its value.
    /// </summary>
    private int firstColumn;
    
    /// <summary>
    /// Number of grid rows hidden below the viewport, counted up from the bottom row; vertical
    /// labels start from its value.
    /// </summary>
    private int firstRow;
    
    /// <summary>
    /// Zoom and viewport are set only here, so a frame shows the zoom and view center as they were
    /// when it was built.
    /// </summary>
    internal ReportChartFrame(AppContext owner) {
        this.owner = owner;
        this.zoom = ZoomController.ScaleFactor;
        this.ComputeViewport();
    }
    
    /// <summary>
    /// Finds the window of whole cells around the view center. Example at zoom 1 with center (330,
    /// 450): centerColumn 17, centerRow 22, 32 visible columns and rows, leftColumn 0, topRow 7, so
    /// viewOffsetX 0, viewOffsetY 140 and firstRow 44 − 39 = 5.
    /// </summary>
    private void ComputeViewport() {
        Point center = AppContext.GetViewCenter();
        int centerColumn = (int)(((center.X - -10) / 20));
        int centerRow = (int)(((center.Y - 10) / 20));
        int visibleColumns = (int)((this.plotArea.Width / (20 * this.zoom)));
        int visibleRows = (int)((this.plotArea.Height / (20 * this.zoom)));
        // Height left over when whole rows don't fill the frame: at zoom 1.5 cells are 30 units,
        // 21 rows fit and 10 units remain.
        double remainder = (this.plotArea.Height - (20 * this.zoom * visibleRows));
        int leftColumn = (centerColumn - ((int)((((visibleColumns * 0.5) 
                    + 1)))));
        int topRow = (centerRow - ((int)((((visibleRows * 0.5) 
                    - 0.5)))));
        int rightColumn = (leftColumn + visibleColumns);
        int bottomRow = (topRow + visibleRows);
        // Each axis is adjusted on one side only; a negative start is set to 0 before the far
        // bound is checked.
        if ((leftColumn < 0)) {
            leftColumn = 0;
        }
        else {
            if ((rightColumn > 66)) {
                leftColumn = (66 - visibleColumns);
            }
        }
        if ((topRow < 0)) {
            topRow = 0;
        }
        else {
            if ((bottomRow > 44)) {
                topRow = (44 - visibleRows);
            }
        }
        this.viewOffsetX = (leftColumn * 20 * this.zoom);
        // Subtracting the remainder makes the last visible row end exactly at the frame's bottom
        // edge, where the vertical axis starts counting.
        this.viewOffsetY = ((topRow * 20 * this.zoom) 
                    - remainder);
        this.firstColumn = leftColumn;
        // Turns the top-based row index into a count of rows below the window, because vertical
        // labels are assigned from the bottom up.
        this.firstRow = (44 - (topRow + visibleRows));
    }
    
    /// <summary>
    /// Push order matters. The origin translate applies to the axes and the content. The clip comes
    /// after the scroll translate so viewRect, given in scrolled coordinates, covers the frame's
    /// 0–640 square. The scale comes last, so neither clip nor border is scaled. Each of the four
    /// pushes is matched by one Pop.
    /// </summary>
    internal void Render(DrawingContext drawingContext) {
        Rect viewRect = new Rect(this.viewOffsetX, this.viewOffsetY, this.plotArea.Width, this.plotArea.Height);
        TranslateTransform viewTransform = new TranslateTransform(-this.viewOffsetX, -this.viewOffsetY);
        RectangleGeometry clip = new RectangleGeometry();
        clip.Rect = viewRect;
        drawingContext.PushTransform(new TranslateTransform(this.plotArea.X, this.plotArea.Y));
        // Axes are drawn before the scroll and scale are pushed, so they stay fixed to the frame
        // edges.
        this.DrawHorizontalAxis(drawingContext);
        this.DrawVerticalAxis(drawingContext);
        drawingContext.PushTransform(viewTransform);
        drawingContext.PushClip(clip);
        drawingContext.PushTransform(new ScaleTransform(this.zoom, this.zoom));
        AppContext.Diagram.ActiveAxis.RenderGrid(drawingContext);
        AppContext.Diagram.GridLayer.DrawLayers(drawingContext, AppContext.Diagram.EnabledLayers);
        // The route is drawn only in the second and third modes, beneath that mode's overlay;
        // every other mode draws its diagram instead.
        if (((AppContext.activeMode == this.owner.secondMode) 
                    || (AppContext.activeMode == this.owner.thirdMode))) {
            this.owner.dataStore.DrawRoute(drawingContext);
        }
        if (((AppContext.activeMode == this.owner.secondMode) 
                    || (AppContext.activeMode == this.owner.thirdMode))) {
            AppContext.activeMode.State.RenderOverlay(drawingContext);
        }
        else {
            AppContext.activeMode.State.RenderDiagram(drawingContext);
        }
        drawingContext.Pop();
        drawingContext.Pop();
        // Drawn after the scale and clip are popped but while the scroll transform is active, so
        // the 1-unit border lands on the frame edge.
        drawingContext.DrawRectangle(null, new Pen(System.Windows.Media.Brushes.Black, 1), viewRect);
        drawingContext.Pop();
        drawingContext.Pop();
    }
    
    /// <summary>
    /// Labels and vertical gridlines start at the first column center, 10 × zoom, and advance one
    /// cell at a time while inside the frame width.
    /// </summary>
    internal void DrawHorizontalAxis(DrawingContext drawingContext) {
        string title = AppContext.Diagram.ActiveAxis.TitleText;
        // Right-to-left flow anchors the title's right edge at the frame's right edge, 40 units
        // above the top.
        drawingContext.DrawText(new FormattedText(title, CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.RightToLeft, new Typeface(StringTable.bxn(369356434)), 11, System.Windows.Media.Brushes.Black), new Point(this.plotArea.Width, -40));
        double value = 0;
        double position = (10 * this.zoom);
        double cellSize = (20 * this.zoom);
        double spacing = cellSize;
        // Pressure-volume columns get their values from ScaleConverter rather than a constant
        // step, and their label density uses only the 1.7 and 4.0 thresholds.
        if ((AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureVolume)) {
            int columnIndex = this.firstColumn;
            int columnIncrement = 1;
            // skipCounter starts at 2. Below zoom 1.7 the first column is skipped, the second drawn
            // and every fourth after it; below 4.0 the first and every second; otherwise every
            // column.
            int skipCounter = 2;
            value = ScaleConverter.IndexToValue(columnIndex);
            while ((position < this.plotArea.Width)) {
                if (((this.zoom < this.horizontalZoomSteps[1]) 
                            && (skipCounter <= 2))) {
                    skipCounter = (skipCounter + 1);
                }
                else {
                    if (((this.zoom < this.horizontalZoomSteps[2]) 
                                && (skipCounter <= 0))) {
                        skipCounter = (skipCounter + 1);
                    }
                    else {
                        skipCounter = 0;
                        drawingContext.DrawText(new FormattedText(AppContext.FormatTinyValue(value), CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.LeftToRight, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point((position - 10), -20));
                    }
                }
                columnIndex = (columnIndex + columnIncrement);
                value = ScaleConverter.IndexToValue(columnIndex);
                position = (position + spacing);
            }
        }
        else {
            // Reaches the left column's value by adding MinStep once per hidden column.
            for (int column = 0; column < this.firstColumn; column++) {
                value += AppContext.Diagram.ActiveAxis.MinStep;
            }
            double valueStep = AppContext.Diagram.ActiveAxis.MinStep;
            double labelInterval;
            // Coarse intervals for pressure-temperature; for example, at zoom 1.0 the interval is
            // 160, so a MinStep of 20 would label every eighth column.
            if ((AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureTemperature)) {
                if (this.zoom < this.horizontalZoomSteps[0]) {
                    labelInterval = 320;
                }
                else {
                    if (this.zoom < this.horizontalZoomSteps[1]) {
                        labelInterval = 160;
                    }
                    else {
                        if (this.zoom < this.horizontalZoomSteps[2]) {
                            labelInterval = 80;
                        }
                        else {
                            labelInterval = 40;
                        }
                    }
                }
                while ((position < this.plotArea.Width)) {
                    string label = value.ToString(StringTable.bxn(369355387));
                    // A column gets a label only when its value is a whole multiple of the
                    // interval, within 1E-16.
                    bool offInterval = (System.Math.Abs((value % labelInterval)) > 1E-16);
                    if ((offInterval == false)) {
                        drawingContext.DrawText(new FormattedText(label, CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.LeftToRight, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point((position - 10), -20));
                    }
                    value = (value + valueStep);
                    position = (position + spacing);
                }
            }
            else {
                // Every other kind halves its interval from 2 down to 0.25 as zoom passes each
                // threshold, and uses a different number format.
                if (this.zoom < this.horizontalZoomSteps[0]) {
                    labelInterval = 2;
                }
                else {
                    if (this.zoom < this.horizontalZoomSteps[1]) {
                        labelInterval = 1;
                    }
                    else {
                        if (this.zoom < this.horizontalZoomSteps[2]) {
                            labelInterval = 0.5;
                        }
                        else {
                            labelInterval = 0.25;
                        }
                    }
                }
                while ((position < this.plotArea.Width)) {
                    string label = value.ToString(StringTable.bxn(369355653));
                    bool offInterval = (System.Math.Abs((value % labelInterval)) > 1E-16);
                    if ((offInterval == false)) {
                        drawingContext.DrawText(new FormattedText(label, CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.LeftToRight, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point((position - 10), -20));
                    }
                    value = (value + valueStep);
                    position = (position + spacing);
                }
            }
        }
        // Ticks and gridlines are drawn at every column center, whether or not it got a label.
        position = (10 * this.zoom);
        spacing = cellSize;
        while ((position < this.plotArea.Width)) {
            drawingContext.DrawLine(new Pen(System.Windows.Media.Brushes.Black, 1), new Point(position, 0), new Point(position, -2));
            drawingContext.DrawLine(new Pen(System.Windows.Media.Brushes.Blue, 0.1), new Point(position, 0), new Point(position, this.plotArea.Height));
            position = (position + spacing);
        }
    }
    
    /// <summary>
    /// Mirrors the horizontal axis but runs upward from the bottom row center, height − 10 × zoom,
    /// adding MaxStep per row while the position stays above 0.
    /// </summary>
    internal void DrawVerticalAxis(DrawingContext drawingContext) {
        string title = AppContext.Diagram.ActiveAxis.UnitText;
        Point titleOrigin = new Point(-60, this.plotArea.Height);
        // Rotating −90° about its origin makes the unit text read bottom to top, starting at the
        // frame's bottom, 60 units left of the axis.
        drawingContext.PushTransform(new RotateTransform(-90, titleOrigin.X, titleOrigin.Y));
        drawingContext.DrawText(new FormattedText(title, CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.LeftToRight, new Typeface(StringTable.bxn(369356434)), 11, System.Windows.Media.Brushes.Black), titleOrigin);
        drawingContext.Pop();
        double value = 0;
        double position = (this.plotArea.Height - (10 * this.zoom));
        double cellSize = (20 * this.zoom);
        double spacing = cellSize;
        // Starts at firstRow × MaxStep, the rows hidden below the window; with firstRow 5 the
        // bottom visible row shows 5 × MaxStep.
        for (int row = 0; row < this.firstRow; row++) {
            value = (value + AppContext.Diagram.ActiveAxis.MaxStep);
        }
        double valueStep = AppContext.Diagram.ActiveAxis.MaxStep;
        // Enthalpy-entropy uses intervals of 800, 400 or 200 and temperature-entropy 200, 100 or
        // 50, split by the two vertical thresholds.
        if ((AppContext.Diagram.ActiveAxis.Kind == DiagramKind.EnthalpyEntropy)) {
            double enthalpyInterval;
            if (this.zoom < this.verticalZoomSteps[0]) {
                enthalpyInterval = 800;
            }
            else {
                if (this.zoom < this.verticalZoomSteps[1]) {
                    enthalpyInterval = 400;
                }
                else {
                    enthalpyInterval = 200;
                }
            }
            while ((position > 0)) {
                bool offInterval = (System.Math.Abs((value % enthalpyInterval)) > 1E-16);
                if ((offInterval == false)) {
                    // Right-to-left text at x = −8 right-aligns labels just left of the axis;
                    // position − 8 roughly centers the 12-point text on its row.
                    drawingContext.DrawText(new FormattedText(value.ToString(StringTable.bxn(369355387)), CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.RightToLeft, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point(-8, (position - 8)));
                }
                value = (value + valueStep);
                position = (position - spacing);
            }
        }
        else {
            if ((AppContext.Diagram.ActiveAxis.Kind == DiagramKind.TemperatureEntropy)) {
                double temperatureInterval;
                if (this.zoom < this.verticalZoomSteps[0]) {
                    temperatureInterval = 200;
                }
                else {
                    if (this.zoom < this.verticalZoomSteps[1]) {
                        temperatureInterval = 100;
                    }
                    else {
                        temperatureInterval = 50;
                    }
                }
                while ((position > 0)) {
                    bool offInterval = (System.Math.Abs((value % temperatureInterval)) > 1E-16);
                    if ((offInterval == false)) {
                        drawingContext.DrawText(new FormattedText(value.ToString(StringTable.bxn(369355387)), CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.RightToLeft, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point(-8, (position - 8)));
                    }
                    value = (value + valueStep);
                    position = (position - spacing);
                }
            }
            else {
                double labelInterval;
                if (this.zoom < this.verticalZoomSteps[0]) {
                    labelInterval = 10;
                }
                else {
                    if (this.zoom < this.verticalZoomSteps[1]) {
                        labelInterval = 5;
                    }
                    else {
                        labelInterval = 2.5;
                    }
                }
                while ((position > 0)) {
                    // At zoom 2.2 and above, every row gets a label in a different format and the
                    // interval test is skipped.
                    if ((this.zoom < this.verticalZoomSteps[1])) {
                        if ((System.Math.Abs((value % labelInterval)) <= 1E-16)) {
                            drawingContext.DrawText(new FormattedText(value.ToString(StringTable.bxn(369355387)), CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.RightToLeft, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point(-8, (position - 8)));
                        }
                    }
                    else {
                        drawingContext.DrawText(new FormattedText(value.ToString(StringTable.bxn(369355378)), CultureInfo.GetCultureInfo(StringTable.bxn(369356454)), FlowDirection.RightToLeft, new Typeface(StringTable.bxn(369356434)), 12, System.Windows.Media.Brushes.Black), new Point(-8, (position - 8)));
                    }
                    value = (value + valueStep);
                    position = (position - spacing);
                }
            }
        }
        // Horizontal ticks and gridlines go at every row center, whether or not it got a label.
        position = (this.plotArea.Height - (10 * this.zoom));
        spacing = cellSize;
        while ((position > 0)) {
            drawingContext.DrawLine(new Pen(System.Windows.Media.Brushes.Black, 1), new Point(0, position), new Point(-2, position));
            drawingContext.DrawLine(new Pen(System.Windows.Media.Brushes.Blue, 0.1), new Point(0, position), new Point(this.plotArea.Width, position));
            position = (position - spacing);
        }
    }
}
