internal sealed partial class PsIsolineLayer : GeometryLayerBase
{
  internal PsIsolineLayer(CoordinateAxisBase axis)
  {
      AddIsolines(axis, AddPolylineGeometry);
  }

  /// <summary>
  /// Coordinates hold interleaved x,y pairs and need at least one pair; an odd length throws when
  /// index + 1 is read.
  /// </summary>
  private void AddPolylineGeometry(System.Collections.Generic.List<System.Windows.Media.Geometry> geometries, double[] coordinates)
  {
      System.Windows.Media.StreamGeometry geometry = new System.Windows.Media.StreamGeometry();
      using (System.Windows.Media.StreamGeometryContext context = geometry.Open())
      {
          System.Windows.Point point;
          point = default(System.Windows.Point);
          point.X = coordinates[0];
          point.Y = coordinates[1];
          // The figure is left open, so the last point is not joined back to the first.
          context.BeginFigure(point, true, false);
          for (int index = 2; index < coordinates.Length; index += 2)
          {
              point.X = coordinates[index];
              point.Y = coordinates[index + 1];
              context.LineTo(point, true, true);
          }
      }
      // Freezing makes the geometry immutable and usable from other threads.
      geometry.Freeze();
      geometries.Add(geometry);
  }
}
