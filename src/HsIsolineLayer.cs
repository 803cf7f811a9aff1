/*
 * Builds the isoline geometries for an axis by passing AddPolyline as the base class callback,
 * turning each flat coordinate array into a frozen, open polyline.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

sealed partial class HsIsolineLayer : GeometryLayerBase
{
    internal HsIsolineLayer(CoordinateAxisBase axis)
    {
        AddIsolines(axis, AddPolyline);
    }

    void AddPolyline(List<Geometry> list, double[] array)
    {
        StreamGeometry geo = new StreamGeometry();
        using (StreamGeometryContext ctx = geo.Open())
        {
            Point p = new Point();
            p.X = array[0];
            p.Y = array[1];

            ctx.BeginFigure(p, true, false);

            // Values come in x,y pairs; the first pair starts the figure.
            for (int i = 2; i < array.Length; i+=2)
            {
                p.X = array[i];
                p.Y = array[i+1];

                ctx.LineTo(p, true, true);
            }
        }
        geo.Freeze();
        list.Add(geo);
    }
}
