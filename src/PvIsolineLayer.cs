/*
 * Turns flat x,y coordinate arrays into frozen, open WPF polylines and adds each one to the
 * supplied geometry list; the constructor passes the axis and CreateGeometry to AddIsolines.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

internal sealed partial class PvIsolineLayer : GeometryLayerBase
{
    internal PvIsolineLayer(CoordinateAxisBase axis)
    {
        AddIsolines(axis, CreateGeometry);
    }

    void CreateGeometry(List<Geometry> sumCoords, double[] outPlSum)
    {
        var sg = new StreamGeometry();
        using (var sgc = sg.Open())
        {
            // outPlSum holds x,y pairs: {0,1, 5,6} starts the figure at (0,1) and draws one
            // segment to (5,6); fewer than two values throw here.
            var plt = new Point {X = outPlSum[0], Y = outPlSum[1]};
            sgc.BeginFigure(plt, true, false);
            for (var i = 2; i < outPlSum.Length; i += 2)
            {
                plt.X = outPlSum[i];
                plt.Y = outPlSum[i + 1];
                sgc.LineTo(plt, true, true);
            }
        }

        sg.Freeze();
        sumCoords.Add(sg);
    }
}
