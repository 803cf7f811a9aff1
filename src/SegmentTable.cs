/*
 * Holds marker vectors with a count in use, two indices read by AxisSwapper, and ten separate
 * markers; FindSegment locates a value among the markers' Rate values.
 */
using System.Windows;

  internal sealed class SegmentTable
  {
    public SegmentTable()
    {
    }

    /// <summary>
    /// Expects Rate to fall from Markers[0] to Markers[SegmentCount-1]; returns -1 outside that
    /// span or when SegmentCount is 1. The loop never stops early, so on a shared boundary the
    /// later segment wins: rates 10, 6, 2 and value 6 give 2.
    /// </summary>
    internal int FindSegment(double value)
    {
      int result = -1;
      double y_min = Markers[SegmentCount - 1].Rate;
      double y_max = Markers[0].Rate;

      if (y_min <= value && value <= y_max)
      {
        for (int i = 1; i < SegmentCount; i++)
        {
          double y = Markers[i].Rate;
          double ym = Markers[i - 1].Rate;
          
          if (y <= value && value <= ym)
          {
            result = i;

          } // if
        } // for i
      }


      return result;
    } // FindSegment

    internal RegionKind Data;

    /// <summary>
    /// Count of Markers entries FindSegment reads; must be at least 1 and at most Markers.Length.
    /// </summary>
    internal int SegmentCount;
    internal StateVector[] Markers;

    internal int CurrentIndex;

    internal int FirstIndex = 0;
    internal int SecondIndex = 0;

    internal StateVector MarkerOne = new StateVector();
    internal StateVector MarkerTwo = new StateVector();
    internal StateVector MarkerThree = new StateVector();
    internal StateVector MarkerFour = new StateVector();
    internal StateVector MarkerFive = new StateVector();
    internal StateVector MarkerSix = new StateVector();
    internal StateVector MarkerSeven = new StateVector();
    internal StateVector MarkerEight = new StateVector();
    internal StateVector MarkerNine = new StateVector();
    internal StateVector MarkerTen = new StateVector();

  } // SegmentTable
