/*
 * Turns the axis's isolines into frozen WPF line geometries: the constructor hands AddPolyline to
 * AddIsolines, and each call appends one open figure built from a coordinate array.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;

internal sealed partial class PtIsolineLayer : GeometryLayerBase
{
    internal PtIsolineLayer(CoordinateAxisBase axis)
    {
        AddIsolines(axis, AddPolyline);
    }

    private void AddPolyline(List<Geometry> geometries, double[] coordinates)
    {
        StreamGeometry geometry = new StreamGeometry();
        using (StreamGeometryContext context = geometry.Open()) {
            Point point;
            point = default(Point);
            point.X = coordinates[0];
            point.Y = coordinates[1];
            context.BeginFigure(point, true, false);
            // Coordinates hold X,Y pairs, so the array needs an even length of at least two.
            for (int index = 2; index < coordinates.Length; index += 2)
            {
                point.X = coordinates[index];
                point.Y = coordinates[index + 1];
                context.LineTo(point, true, true);
            }
        }
        geometry.Freeze();
        geometries.Add(geometry);
    }

}
