/*
 * Turns a zoom position into a content size and scale, resizes the window's diagram, ruler and bar
 * elements, redraws axis labels, then scrolls. SetZoomIndex clamps the index, sets ContentWidth,
 * ContentHeight and the static ScaleFactor used by ScaleUp and ScaleDown. ZoomIn and ZoomOut mark
 * the zoom as cursor-anchored and only change the slider value; that flag chooses ScrollToCursor
 * over CenterOnViewport at the next SetZoomIndex, which clears it.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace NorriVio.DiagramHS.v2_4
{
  internal sealed class ZoomController
  {
    internal int zoomIndex = 25;
    /// <summary>
    /// Cleared at the end of every SetZoomIndex, so only the first zoom after ZoomIn or ZoomOut
    /// scrolls to the cursor.
    /// </summary>
    private bool zoomFromCursor = false;

    internal ZoomController(NorriVio.DiagramHS.v2_4.WinMain window, AppContext context)
    {
      this.window = window;
      appContext = context;
    } // ZoomController

    internal void ApplyCurrentZoom()
    {
      SetZoomIndex(zoomIndex);
      window.ZoomSlider.Value = zoomIndex;
    } // ApplyCurrentZoom

    internal Point ScaleDown(Point point)
    {
      return new Point(point.X / ScaleFactor, point.Y / ScaleFactor);
    } // ScaleDown

    /// <summary>
    /// After scaling, X is decreased by 10 and Y increased by 10.
    /// </summary>
    internal Point ScaleDownWithOffset(Point point)
    {
      Point scaled = ScaleDown(point);
      scaled.X += -10;
      scaled.Y += 10;
      return scaled;
    }

    internal Point ScaleUp(Point point)
    {
      return new Point(point.X * ScaleFactor, point.Y * ScaleFactor);
    }

    internal void ZoomIn()
    {
      zoomFromCursor = true;
      IncrementZoom();
    } // ZoomIn

    internal void ZoomOut()
    {
      zoomFromCursor = true;
      DecrementZoom();
    } // ZoomOut

    internal void IncrementZoom()
    {
      // No bounds check here; SetZoomIndex clamps any index it receives.
      window.ZoomSlider.Value = zoomIndex + 1;
    }

    internal void DecrementZoom()
    {
      window.ZoomSlider.Value = zoomIndex - 1;
    }

    internal void SetZoomIndex(int index)
    {
      zoomIndex = index;

      // Clamp to 0..42, the indices of the 43 steps; for example 50 becomes 42.
      if (zoomIndex >= zoomSteps.Length)
      {
        zoomIndex = zoomSteps.Length - 1;
      } // if

      if (zoomIndex < 0)
      {
        zoomIndex = 0;
      } // if

      int step = zoomSteps[zoomIndex];

      // Content keeps a 3:2 ratio; index 25 gives step 62, so 4092 by 2728 and ScaleFactor 4092 /
      // 1320 = 3.1.
      ContentWidth = step * 66;
      ContentHeight = step * 44;

      ScaleFactor = ContentWidth / 1320d;

      ApplyContentSize();
      NotifyWidthChanged();
      NotifySizeChanged();

      if (zoomFromCursor)
      {
        ScrollToCursor();
      } // if
      else {
        CenterOnViewport();
      } // else

      zoomFromCursor = false;
    } // SetZoomIndex

    private NorriVio.DiagramHS.v2_4.WinMain window;
    private AppContext appContext;
    /// <summary>
    /// Static, so all instances share it; it is 0 until SetZoomIndex runs, and ScaleDown divides by
    /// it.
    /// </summary>
    internal static double ScaleFactor = 0;

    internal double ContentWidth = 0, ContentHeight = 0;

    internal void ScrollToCursor()
    {
      Point scaled = ScaleUp(window.clampedMousePoint);

      // Offset is the scaled mouse point minus window.wheelPoint; negative results become 0.
      double offsetX = scaled.X - window.wheelPoint.X;
      double offsetY = scaled.Y - window.wheelPoint.Y;

      if (offsetX < 0)
      {
        offsetX = 0;
      }

      if (offsetY < 0)
      {
        offsetY = 0;
      }

      window.MainScroll.ScrollToHorizontalOffset(offsetX);
      window.MainScroll.ScrollToVerticalOffset(offsetY);
    } // ScrollToCursor

    internal void CenterOnViewport()
    {
      // Puts the scaled view center at the middle of MainScroll, clamping each offset at 0.
      Point scaled = ScaleUp(AppContext.GetViewCenter());

      double offsetX = scaled.X - window.MainScroll.ActualWidth * 0.5;      

      if (offsetX < 0)
      {
        offsetX = 0;
      }

      window.MainScroll.ScrollToHorizontalOffset(offsetX);

      double offsetY = scaled.Y - window.MainScroll.ActualHeight * 0.5;

      if (offsetY < 0)
      {
        offsetY = 0;
      }

      window.MainScroll.ScrollToVerticalOffset(offsetY);
    } // CenterOnViewport


    private readonly int[] zoomSteps = new int[] 
      { 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 32, 34, 36, 38, 40, 42, 44, 46, 48, 50, 54, 58, 62, 66, 70, 78, 86, 94, 102, 110, 126, 142, 158, 174, 190, 222, 254, 286, 318, 350 };

    internal void ApplyContentSize()
    {
      window.MainViewbox.Width = ContentWidth;
      window.TopBar.Width = ContentWidth;
      window.RulerCanvasTop.Width = ContentWidth;
      window.RulerTopBox.Width = ContentWidth;

      window.MainViewbox.Height = ContentHeight;
      window.SideBar.Height = ContentHeight;
      window.RulerCanvasSide.Height = ContentHeight;
      window.RulerSideBox.Height = ContentHeight;

    } // ApplyContentSize


    internal void NotifyWidthChanged()
    {
      // Receives the clamped zoomIndex and the width computed in SetZoomIndex, so it must run
      // after that computation.
      AppContext.Diagram.ActiveAxis.DrawLabels(zoomIndex, ContentWidth);
    }

    internal void NotifySizeChanged()
    {
      AppContext.Diagram.ActiveAxis.DrawVerticalLabels(zoomIndex, ContentWidth, ContentHeight);
    }

  } // ZoomController
} // ns
