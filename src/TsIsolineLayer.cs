/*
 * Builds isoline geometry: the constructor passes the axis and AddPolyline to AddIsolines.
 * AddPolyline turns flat x,y pairs into one open polyline StreamGeometry, frozen before it is
 * added.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows;

internal sealed partial class TsIsolineLayer : GeometryLayerBase
{
	internal TsIsolineLayer(CoordinateAxisBase axis)
	{
		AddIsolines(axis, AddPolyline);
	}

	private void AddPolyline(List<Geometry> geometries, double[] coordinates)
	{
		StreamGeometry streamGeometry = new StreamGeometry();
		using (StreamGeometryContext streamGeometryContext = streamGeometry.Open())
		{
			Point startPoint = new Point();
			// Needs an even length of at least 2: indexes 0 and 1 are always read, and each loop
			// step reads i + 1.
			startPoint.X = coordinates[0];
			startPoint.Y = coordinates[1];
			streamGeometryContext.BeginFigure(startPoint, true, false);
			for (int i = 2; i < coordinates.Length; i += 2)
			{
				startPoint.X = coordinates[i];
				startPoint.Y = coordinates[i + 1];
				streamGeometryContext.LineTo(startPoint, true, true);
			}
		}
		streamGeometry.Freeze();
		geometries.Add(streamGeometry);
	}
}
