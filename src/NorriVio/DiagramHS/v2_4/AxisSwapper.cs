/*
 * Copies the source table's FirstIndex and SecondIndex into the target's Index and Group, either
 * in order or crossed; Target must be assigned before either call.
 */
using System;
using System.Windows;

namespace NorriVio.DiagramHS.v2_4
{
  internal sealed class AxisSwapper
  {
    internal StateVector Target = null;

    internal SegmentTable Source;

    internal void ApplyNormal()
    {
      Target.Index = Source.FirstIndex;
      Target.Group = Source.SecondIndex;
    }

    internal void ApplySwapped()
    {
      Target.Index = Source.SecondIndex;
      Target.Group = Source.FirstIndex;
    } // ApplySwapped

  } // AxisSwapper


} // ns
