/*
 * Implements two chart coordinate systems, pressure against specific volume and temperature
 * against entropy, both deriving from CoordinateAxisBase. Each constructor sets the axis kind,
 * title and unit text and the label step limits; the label methods then draw one label per grid
 * interval, using fewer labels at lower zoom levels. ToPoint maps a state or a StateVector to
 * model coordinates, with 880 at the bottom of the y range and a 10-unit margin added to x and
 * taken from y, and ToDataPoint maps a model point back to a state through SteamProperties. PvAxis
 * also builds three constant-volume curves once in its constructor and draws them over the base
 * grid. ScaleUnsupportedError throws from its constructor, so creating one raises the exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;


// ディアグラム描画の実装
internal sealed class PvAxis : CoordinateAxisBase
{
    /// <summary>
    /// These three lists run in parallel: entry i of each belongs to the same constant-volume
    /// curve.
    /// </summary>
    private List<SteamState[]> gridStates = new List<SteamState[]>();

    private List<Point[]> gridPoints = new List<Point[]>();

    private List<Geometry> gridGeometries = new List<Geometry>();


    internal PvAxis(DiagramContext context) : base(context)
    {
        this.Kind = DiagramKind.PressureVolume;
        this.TitleText = StringTable.GetString(369356094);
        this.UnitText = StringTable.GetString(369356146);
        this.MinStep = 0.0;
        this.MaxStep = 2.5;

        // The grid curves are computed once per axis, at volumes 0.01, 0.1 and 1.0, then turned
        // into points and geometries.
        gridStates.Add(this.BuildGridStates(0.01));
        gridStates.Add(this.BuildGridStates(0.1));
        gridStates.Add(this.BuildGridStates(1.0));
        foreach (SteamState[] states in this.gridStates)
        {
            this.gridPoints.Add(this.ToPoints(states));
        }
        for (int i = 0; i < this.gridPoints.Count; i++)
        {
            Geometry item = this.BuildGeometry(this.gridPoints[i]);
            this.gridGeometries.Add(item);
        }
    }


    private SteamState[] BuildGridStates(double volume)
    {
        // Only SpecificVolume is set on the seed state, since the volume style builds its base
        // line from that value.
        VolumeLineStyle vconstDiagram = new VolumeLineStyle();
        SteamState value = new SteamState();
        value.SpecificVolume = volume;
        SteamState[] array = vconstDiagram.BuildBaseLine(value);
        return vconstDiagram.Smooth(array);
    }


    private Geometry BuildGeometry(Point[] points)
    {
        StreamGeometry streamGeometry = new StreamGeometry();
        using (StreamGeometryContext streamGeometryContext = streamGeometry.Open())
        {
            // The figure is unfilled and open, giving a polyline; points must hold at least one
            // element.
            streamGeometryContext.BeginFigure(points[0], true, false);
            for (int i = 1; i < points.Length; i++)
            {
                streamGeometryContext.LineTo(points[i], true, true);
            }
        }
        // Frozen so the same geometry can be drawn on every render without being copied.
        streamGeometry.Freeze();
        return streamGeometry;
    }


    // 縦グリッド線に対する単位の描画
    internal override void DrawLabels(int level, double length)
    {
        this.Context.Window.HeaderText.Text = this.TitleText;
        // Shifts labels in step with the drawn length; at 1320 the offset is 0 and at 2640 it is
        // 10.
        double offset = 10.0 * length / 1320.0 - 10.0;
        int indexStep = 1;
        // The axis has 66 intervals; lower levels label every 8th, 4th or 2nd one. For length 1320
        // at level 3 the spacing is 20 × 8 = 160.
        double spacing = length / 66.0;
        if (level < 5)
        {
            indexStep = 8;
            spacing *= 8.0;
        }
        else if (level < 20)
        {
            indexStep = 4;
            spacing *= 4.0;
        }
        else if (level < 35)
        {
            indexStep = 2;
            spacing *= 2.0;
        }
        using (DrawingContext drawingContext = this.Context.LabelVisual.RenderOpen())
        {
            double value = 0.0;
            double position = 0.0;
            int index = 0;
            while (position < length)
            {
                string text = AppContext.FormatTinyValue(value);
                drawingContext.DrawText(new FormattedText(text, CultureInfo.GetCultureInfo(StringTable.GetString(369356454)), System.Windows.FlowDirection.LeftToRight, new Typeface(StringTable.GetString(369356434)), 12.0, Brushes.Black), new Point(position + offset, 2.0));
                position += spacing;
                index += indexStep;
                // Labels after the first come from ScaleConverter by grid index rather than by
                // adding a fixed step; the first label is 0.
                value = ScaleConverter.IndexToValue(index);
            }
        }
    }


    // 横グリッド線に対する単位の描画
    internal override void DrawVerticalLabels(int level, double length, double height)
    {
        this.Context.Window.FooterText.Text = this.UnitText;
        double offset = -10.0 * length / 1320.0 - 7.0;
        double value = 0.0;
        double position = height;
        // Pressure labels start at 0 at the bottom and rise: 2.5 per interval at level 25 or
        // above, 5 from level 5 to 24 and 10 below level 5.
        double valueStep = 2.5;
        double spacing = length / 66.0;
        bool fine = false;
        if (level < 5)
        {
            valueStep *= 4.0;
            spacing *= 4.0;
        }
        else if (level < 25)
        {
            valueStep *= 2.0;
            spacing *= 2.0;
        }
        else
        {
            fine = true;
        }
        using (DrawingContext drawingContext = this.Context.VerticalLabelVisual.RenderOpen())
        {
            while (position > 0.0)
            {
                // At the finest level the labels use a different number format from the coarser
                // levels.
                if (fine)
                {
                    drawingContext.DrawText(new FormattedText(value.ToString(StringTable.GetString(369356444)), CultureInfo.GetCultureInfo(StringTable.GetString(369356454)), System.Windows.FlowDirection.RightToLeft, new Typeface(StringTable.GetString(369356434)), 12.0, Brushes.Black), new Point(36.0, position + offset));
                }
                else
                {
                    drawingContext.DrawText(new FormattedText(value.ToString(StringTable.GetString(369356421)), CultureInfo.GetCultureInfo(StringTable.GetString(369356454)), System.Windows.FlowDirection.RightToLeft, new Typeface(StringTable.GetString(369356434)), 12.0, Brushes.Black), new Point(36.0, position + offset));
                }
                value += valueStep;
                position -= spacing;
            }
        }
    }


    // Vconst-diag 座標変換 基本状態量からモデル座標
    internal override Point ToPoint(StateVector vector)
    {
        // Same mapping as the SteamState overload, with Coefficient in the volume role and
        // Magnitude in the pressure role.
        Point result = default(Point);
        result.X = ScaleConverter.ToPosition(vector.Coefficient);
        // Example: a pressure of 100,000,000 gives 800, so y is 80 before the margin and 70 after
        // it.
        result.Y = 880.0 - vector.Magnitude * 8E-06;
        result.X += 10.0;
        result.Y -= 10.0;
        return result;
    }


    // Vconst-diag 座標変換 計算値からモデル座標
    internal override Point ToPoint(SteamState state)
    {
        Point result = default(Point);
        result.X = ScaleConverter.ToPosition(state.SpecificVolume);
        result.Y = 880.0 - state.Pressure * 8E-06;
        result.X += 10.0;
        result.Y -= 10.0;
        return result;
    }


    // Vconst-diag 座標変換 計算値からモデル座標
    internal override Point[] ToPoints(SteamState[] states)
    {
        Point[] array = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
        {
            array[i] = this.ToPoint(states[i]);
        }
        return array;
    }


    // Vconst-diag 座標変換 計算値からモデル座標
    internal override Point[] ToPointsReversed(SteamState[] states)
    {
        // Same points as ToPoints but stored in reverse order.
        Point[] array = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
        {
            array[states.Length - 1 - i] = this.ToPoint(states[i]);
        }
        return array;
    }


    // Vconst-diag 座標変換 モデル座標から状態量
    internal override SteamState ToDataPoint(Point point)
    {
        // 125000 is the inverse of 8E-06, so this undoes ToPoint but for the 10-unit margin, which
        // the callers' ScaleDownWithOffset has already removed.
        double pressure = (880.0 - point.Y) * 125000.0;
        // ToValue undoes the ToPosition mapping used for x in ToPoint.
        double volume = ScaleConverter.ToValue(point.X);
        return SteamProperties.FindRegionByPressureVolume(pressure, volume);
    }


    // Vconst-diag 内部格子線の描画
    internal override void RenderGrid(DrawingContext drawingContext)
    {
        // The base grid is drawn first so the constant-volume curves lie on top, each with a new
        // thin gray pen.
        base.RenderGrid(drawingContext);
        for (int i = 0; i < this.gridGeometries.Count; i++)
        {
            drawingContext.DrawGeometry(null, new Pen(Brushes.Gray, 0.1), this.gridGeometries[i]);
        }
    }


    // Pconst-diag 退避点上の計算値
    internal override Segment[] GetTickSegments(SteamState state)
    {
        return SegmentBuilder.CombinePressureVolume(state.Pressure, state.SpecificVolume);
    }
}


internal sealed class TsAxis : CoordinateAxisBase
{
    internal TsAxis(DiagramContext context) : base(context)
    {
        this.Kind = DiagramKind.TemperatureEntropy;
        this.TitleText = StringTable.GetString(369356317);
        this.UnitText = StringTable.GetString(369356119);
        // These limits match the smallest and largest label steps: 0.25 for entropy and 50 for
        // temperature.
        this.MinStep = 0.25;
        this.MaxStep = 50.0;
    }


    // 縦グリッド線に対する単位の描画
    internal override void DrawLabels(int level, double length)
    {
        this.Context.Window.HeaderText.Text = this.TitleText;
        double offset = 10.0 * length / 1320.0 - 10.0;
        double value = 0.0;
        double position = 0.0;
        // Example: below level 5 the entropy step is 0.25 × 8 = 2 per label and the spacing is
        // length × 8 / 66.
        double valueStep = 0.25;
        double spacing = length / 66.0;
        bool fine = false;
        if (level < 5)
        {
            valueStep *= 8.0;
            spacing *= 8.0;
        }
        else if (level < 20)
        {
            valueStep *= 4.0;
            spacing *= 4.0;
        }
        else if (level < 35)
        {
            valueStep *= 2.0;
            spacing *= 2.0;
        }
        else
        {
            fine = true;
        }
        using (DrawingContext drawingContext = this.Context.LabelVisual.RenderOpen())
        {
            while (position < length)
            {
                if (fine)
                {
                    drawingContext.DrawText(new FormattedText(value.ToString(StringTable.GetString(369356473)), CultureInfo.GetCultureInfo(StringTable.GetString(369356454)), System.Windows.FlowDirection.LeftToRight, new Typeface(StringTable.GetString(369356434)), 12.0, Brushes.Black), new Point(position + offset, 2.0));
                }
                else
                {
                    drawingContext.DrawText(new FormattedText(value.ToString(StringTable.GetString(369356444)), CultureInfo.GetCultureInfo(StringTable.GetString(369356454)), System.Windows.FlowDirection.LeftToRight, new Typeface(StringTable.GetString(369356434)), 12.0, Brushes.Black), new Point(position + offset, 2.0));
                }
                value += valueStep;
                position += spacing;
            }
        }
    }


    // 横グリッド線に対する単位の描画
    internal override void DrawVerticalLabels(int level, double length, double height)
    {
        this.Context.Window.FooterText.Text = this.UnitText;
        double offset = -10.0 * length / 1320.0 - 7.0;
        double value = 0.0;
        double position = height;
        double valueStep = 50.0;
        double spacing = length / 66.0;
        if (level < 5)
        {
            valueStep *= 4.0;
            spacing *= 4.0;
        }
        else if (level < 25)
        {
            valueStep *= 2.0;
            spacing *= 2.0;
        }
        using (DrawingContext drawingContext = this.Context.VerticalLabelVisual.RenderOpen())
        {
            while (position > 0.0)
            {
                drawingContext.DrawText(new FormattedText(value.ToString(StringTable.GetString(369356421)), CultureInfo.GetCultureInfo(StringTable.GetString(369356454)), System.Windows.FlowDirection.RightToLeft, new Typeface(StringTable.GetString(369356434)), 12.0, Brushes.Black), new Point(36.0, position + offset));
                value += valueStep;
                position -= spacing;
            }
        }
    }


    // Tconst-diag 座標変換 基本状態量からモデル座標
    internal override Point ToPoint(StateVector vector)
    {
        Point result = default(Point);
        result.X = vector.Rate * 0.08;
        // Temperature is shifted by 273.15 before scaling; 373.15 gives 100 × 0.4 = 40, so y is
        // 840 and then 830 after the margin. An entropy of 5000 gives x = 400, then 410.
        result.Y = 880.0 - (vector.Scale - 273.15) * 0.4;
        result.X += 10.0;
        result.Y -= 10.0;
        return result;
    }


    // Tconst-diag 座標変換 計算値からモデル座標
    internal override Point ToPoint(SteamState state)
    {
        Point result = default(Point);
        result.X = state.Entropy * 0.08;
        result.Y = 880.0 - (state.Temperature - 273.15) * 0.4;
        result.X += 10.0;
        result.Y -= 10.0;
        return result;
    }


    // Tconst-diag 座標変換 計算値からモデル座標
    internal override Point[] ToPoints(SteamState[] states)
    {
        Point[] array = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
        {
            array[i] = this.ToPoint(states[i]);
        }
        return array;
    }


    // Tconst-diag 座標変換 計算値からモデル座標
    internal override Point[] ToPointsReversed(SteamState[] states)
    {
        Point[] array = new Point[states.Length];
        for (int i = 0; i < states.Length; i++)
        {
            array[states.Length - 1 - i] = this.ToPoint(states[i]);
        }
        return array;
    }


    // Tconst-diag 座標変換 モデル座標から状態量
    internal override SteamState ToDataPoint(Point point)
    {
        // 2.5 and 12.5 are the inverses of 0.4 and 0.08, so this undoes ToPoint apart from the
        // 10-unit margin, which the callers' ScaleDownWithOffset has already removed.
        double temperature = (880.0 - point.Y) * 2.5 + 273.15;
        // Example: x = 400 gives entropy 5000, and y = 840 gives temperature 373.15.
        double entropy = point.X * 12.5;
        return SteamProperties.FindRegionByTemperatureEntropy(temperature, entropy);
    }


    // Tconst-diag 退避点上の計算値
    internal override Segment[] GetTickSegments(SteamState state)
    {
        return SegmentBuilder.CombineTemperatureEntropy(state.Temperature, state.Entropy);
    }
}


internal sealed class ScaleUnsupportedError
{
    internal ScaleUnsupportedError(MinMaxQuery query)
    {
        // Builds the message from two string-table parts around the query formatted with a third,
        // and always throws, so no instance is ever returned.
        throw new Exception(StringTable.GetString(369355359) + query.ToString(StringTable.GetString(369355316)) + StringTable.GetString(369355324));
    }
}
