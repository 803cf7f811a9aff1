/*
 * Keeps a route of up to 100 steam-state nodes in a fixed array, with lastIndex marking the last
 * valid slot and selectedIndex the highlighted one, both -1 when unset. AddNode builds each new
 * node's path and envelope from the previous node using the line style of the new node's mode, and
 * InsertNode stores snapshots as given; RemoveLastNode only moves lastIndex back. RenderRoute
 * draws into the label layer and DrawRoute into a caller's context, each rebuilding the
 * screen-point lists that FindNodeAt and FindControlPointAt search, so hit tests reflect the last
 * draw. Selection getters fall back to origin when nothing is selected.
 */
using System;
using System.Linq;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows;

sealed class CycleRoute
{
    internal bool IsReadOnly = false, IsSnapping = false;
    internal SteamState origin;
    /// <summary>
    /// Every accepted node is appended here and nothing removes one, so it can hold more entries
    /// than the live route in Nodes.
    /// </summary>
    internal List<DiagramSnapshot> AllNodes = new List<DiagramSnapshot>();
    /// <summary>
    /// Fixed capacity of 100; only slots 0..lastIndex belong to the route, and higher slots may
    /// still hold removed snapshots.
    /// </summary>
    internal DiagramSnapshot[] Nodes = new DiagramSnapshot[100];
    /// <summary>
    /// -1 means nothing is selected; the getters then answer with origin or ConstantKind.All.
    /// </summary>
    int selectedIndex = -1;
    int lastIndex = -1;
    internal bool IsDirty = false,IsLocked = false;
    internal Brush MarkerBrush;

    /// <summary>
    /// Marker positions from the last draw, in node order, so an index into this list is a node
    /// index.
    /// </summary>
    internal List<Point> nodeScreenPoints = new List<Point>();
    /// <summary>
    /// Envelope points of all nodes flattened into one list, so an index here counts across nodes
    /// and is not a node index.
    /// </summary>
    internal List<Point> controlScreenPoints = new List<Point>();
    internal List<SteamState> drawnNodes = new List<SteamState>();
    internal List<SteamState> drawnControlPoints = new List<SteamState>();

    internal CycleRoute()
    {
        // The default origin is looked up from these two fixed values before any node exists.
        var tt = 2000000;
        var ff = 45000.0/10;
        origin = SteamProperties.FindRegionByEnthalpyEntropy(tt, ff);

        MarkerBrush = Brushes.Red;
        MarkerBrush.Freeze();
    }

    internal int GetSelectedIndex()
    {
        return selectedIndex;
    }
    internal void SetSelectedIndex(int value)
    {
        selectedIndex = value;
    }

    internal int GetLastIndex()
    {
        return lastIndex;
    }
    internal void SetLastIndex(int value)
    {
        lastIndex = value;
    }

    internal SteamState GetSelectedPoint()
    {
        if (selectedIndex == -1) return origin;
        else return Nodes[selectedIndex].State;
    }

    internal void SetOrigin(SteamState value)
    {
        origin = value;
    }

    internal SteamState GetSelectedControlPoint()
    {
        // Node 0 gets an empty Path in AddNode, so the first node also falls back to origin;
        // otherwise the first point of the path leading into the selected node is returned.
        if (selectedIndex < 1) return origin;
        else return Nodes[selectedIndex].Path[0];
    }

    internal ConstantKind GetPreviousSegmentType() // previousDrawType
    {
        // The first node has no predecessor, so its own mode is used, or All when nothing is
        // selected.
        if (selectedIndex < 1) return GetSelectedSegmentType();
        else return Nodes[selectedIndex - 1].Mode;
    }

    internal ConstantKind GetSelectedSegmentType()
    {
        if (selectedIndex == -1) return ConstantKind.All;
        else return Nodes[selectedIndex].Mode;
    }

    internal void SetOriginIfEmpty(SteamState value)
    {
        // Tests the selection, not lastIndex, so origin can change while nodes exist as long as
        // none is selected.
        if (selectedIndex == -1)
            origin = value;
    }

    internal void RenderRoute()
    {
        // Opening the label layer replaces what it held, so each call redraws the whole route in
        // three passes: segments, node markers, envelope points.
        using (DrawingContext ctx = AppContext.labelLayer.RenderOpen())
        {
            for (int index = 0; index < lastIndex + 1; ++index)
            {
                var type = Nodes[index].Mode;
                var points = Nodes[index].Path;
                ChartStyleBase style = LineStyleRegistry.GetLineStyle(type);

                Pen pen = style.GetPen();


                // Cloning lets the selected segment's pen double its thickness without changing
                // the style's pen.
                Pen pen2 = style.GetPen().Clone();
                pen2.Thickness *= 2;

                if (type == ConstantKind.All)
                    UpdateSegmentFlags(index);

                // Node 0 has an empty path and draws no segment.
                if(points.Length > 0)
                {
                    Point[] _p = AppContext.Diagram.ActiveAxis.ToPoints(points);
                    PolyLineSegment polysegment = new PolyLineSegment(new PointCollection(_p), true);
                    polysegment.Freeze();

                    PathFigure pathfigure = new PathFigure();
                    pathfigure.StartPoint = _p[0];
                    pathfigure.Segments.Add(polysegment);
                    pathfigure.Freeze();

                    PathFigureCollection pathfigurecollection = new PathFigureCollection();
                    pathfigurecollection.Add(pathfigure);
                    pathfigurecollection.Freeze();

                    Geometry pgFinalDrawing = new PathGeometry(pathfigurecollection);
                    pgFinalDrawing.Freeze();

                    if (selectedIndex == index)
                        ctx.DrawGeometry(null, pen2, pgFinalDrawing);
                    else
                        ctx.DrawGeometry(null, pen, pgFinalDrawing);

                }

            }

            // The lists are rebuilt here so hit tests after this call use the positions just
            // drawn.
            drawnNodes.Clear();
            nodeScreenPoints.Clear();
            for (int index = 0; index < lastIndex + 1; ++index)
            {
                var dpoint = Nodes[index].State;

                Point p = AppContext.Diagram.ActiveAxis.ToPoint(dpoint);
                ctx.DrawEllipse(MarkerBrush, null, p, 1, 1);

                drawnNodes.Add(dpoint);
                nodeScreenPoints.Add(p);

                // Each node is labelled with its index, 4 units high, placed 1 left of and 5 above
                // its marker.
                ctx.DrawText(new FormattedText(index.ToString(), System.Globalization.CultureInfo.GetCultureInfo("en-us"), FlowDirection.RightToLeft, new Typeface("Arial"), 4, Brushes.Gray), new Point(p.X - 1, p.Y - 5));
            }

            drawnControlPoints.Clear();
            controlScreenPoints.Clear();
            for (int index = 0; index < lastIndex+1; ++index)
            {
                // AddNode leaves Envelope unset for the first node, hence the null check.
                var strideviews = Nodes[index].Envelope;

                if(strideviews != null && strideviews.Length > 0)
                {
                    foreach (var dpoint in strideviews)
                    {
                        Point p = AppContext.Diagram.ActiveAxis.ToPoint(dpoint);
                        ctx.DrawEllipse(MarkerBrush, null, p, 0.75, 0.75);

                        drawnControlPoints.Add(dpoint);
                        controlScreenPoints.Add(p);
                    }
                }
            }
        }


    }

    /// <summary>
    /// Same three passes as RenderRoute, but into a context the caller opened and owns; it also
    /// refills the screen-point lists.
    /// </summary>
    internal void DrawRoute(DrawingContext ctx)
    {
        for (int index = 0; index < lastIndex + 1; ++index)
        {
            var type = Nodes[index].Mode;
            var points = Nodes[index].Path;
            ChartStyleBase style = LineStyleRegistry.GetLineStyle(type);

            // Both pens are clones, so setting their brush opacity to 1 leaves the style's own pen
            // unchanged.
            var pen = style.GetPen().Clone();
            var pen2 = style.GetPen().Clone();
            pen2.Thickness *= 2;
            pen.Brush.Opacity = 1.0;
            pen2.Brush.Opacity = 1.0;

            if (type == ConstantKind.All)
                UpdateSegmentFlags(index);

            if (points.Length > 0)
            {
                Point[] _p = AppContext.Diagram.ActiveAxis.ToPoints(points);
                PolyLineSegment polysegment = new PolyLineSegment(new PointCollection(_p), true);
                polysegment.Freeze();

                PathFigure pathfigure = new PathFigure();
                pathfigure.StartPoint = _p[0];
                pathfigure.Segments.Add(polysegment);
                pathfigure.Freeze();

                PathFigureCollection pathfigurecollection = new PathFigureCollection();
                pathfigurecollection.Add(pathfigure);
                pathfigurecollection.Freeze();

                Geometry pgFinalDrawing = new PathGeometry(pathfigurecollection);
                pgFinalDrawing.Freeze();

                if (selectedIndex == index)
                    ctx.DrawGeometry(null, pen2, pgFinalDrawing);
                else
                    ctx.DrawGeometry(null, pen, pgFinalDrawing);

            }
        }

        drawnNodes.Clear();
        nodeScreenPoints.Clear();
        for (int index = 0; index < lastIndex + 1; ++index)
        {
            var dpoint = Nodes[index].State;

            Point p = AppContext.Diagram.ActiveAxis.ToPoint(dpoint);
            ctx.DrawEllipse(MarkerBrush, null, p, 1, 1);

            drawnNodes.Add(dpoint);
            nodeScreenPoints.Add(p);

            ctx.DrawText(new FormattedText(index.ToString(), System.Globalization.CultureInfo.GetCultureInfo("en-us"), FlowDirection.RightToLeft, new Typeface("Arial"), 4, Brushes.Gray), new Point(p.X - 1, p.Y - 5));
        }

        drawnControlPoints.Clear();
        controlScreenPoints.Clear();
        for (int index = 0; index < lastIndex + 1; ++index)
        {
            var strideviews = Nodes[index].Envelope;

            if (strideviews != null && strideviews.Length > 0)
            {
                foreach (var dpoint in strideviews)
                {
                    Point p = AppContext.Diagram.ActiveAxis.ToPoint(dpoint);
                    ctx.DrawEllipse(MarkerBrush, null, p, 0.75, 0.75);

                    drawnControlPoints.Add(dpoint);
                    controlScreenPoints.Add(p);
                }
            }
        }

    }
   
    /// <summary>
    /// Sets five display flags on node i from how far it moved from node i-1, each difference
    /// scaled by its own divisor.
    /// </summary>
    void UpdateSegmentFlags(int i)
    {
        // Node 0 has no predecessor and keeps its flags.
        if (i < 1) return;

        var py = Nodes[i - 1].State;
        var by = Nodes[i].State;

        // All five flags start true, and each test below clears one.
        Nodes[i].UseRange= Nodes[i].IsSuppressed = Nodes[i].ShowGrid = Nodes[i].ShowMarkers = Nodes[i].ShowAxes = true;

        double diff_x = Math.Abs(by.Enthalpy - py.Enthalpy)/10000, diff_y = Math.Abs(by.Entropy - py.Entropy)/12.5, diff_x2 = Math.Abs(by.Pressure - py.Pressure)/125000, diff_x3 = Math.Abs(by.Temperature - py.Temperature)/2.5, diff_y3 = Math.Abs(by.Temperature - py.Temperature)/2;
        var diff_angle = ScaleConverter.PositionSpan(by.SpecificVolume, py.SpecificVolume);

        // Example: an enthalpy change of 20000 gives diff_x 2 and an entropy change of 50 gives
        // diff_y 4; 4 > 2, so UseRange becomes false.
        if (diff_y > diff_x)
            Nodes[i].UseRange = false;

        if (diff_y > diff_x3)
            Nodes[i].IsSuppressed = false;

        if (diff_y > diff_x2)
            Nodes[i].ShowGrid = false;

        // A temperature change of 10 gives diff_y3 5, which clears ShowMarkers when the pressure
        // change is below 625000, so that diff_x2 is under 5.
        if (diff_y3 > diff_x2)
            Nodes[i].ShowMarkers = false;

        if (diff_angle > diff_x2)
            Nodes[i].ShowAxes = false;

    }

    internal void Redraw() // Render
    {
        RenderRoute();
    }

    internal void ClearVisual(DrawingVisual value)
    {
        // An empty RenderOpen block replaces the visual's content with nothing.
        using (DrawingContext ctx = value.RenderOpen())
        {

        }
    }

    internal int FindNodeAt(Point value)
    {
        int result = -1;
        // Tolerance is tested per axis, so the hit area is a square; with overlapping markers the
        // highest index wins because result keeps being overwritten, and -1 means no hit.
        for(int i = 0;i< nodeScreenPoints.Count;++i)
        {
            if(Math.Abs(value.X - nodeScreenPoints[i].X) < AppContext.hitTolerance)
            {
                if (Math.Abs(value.Y - nodeScreenPoints[i].Y) < AppContext.hitTolerance) result = i;
            }
        }
        return result;
    }

    /// <summary>
    /// Same square test over the flattened envelope points; the index counts across all nodes'
    /// envelopes.
    /// </summary>
    internal int FindControlPointAt(Point value)
    {
        int result = -1;
        for (int i = 0; i < controlScreenPoints.Count; ++i)
        {
            if (Math.Abs(value.X - controlScreenPoints[i].X) < AppContext.hitTolerance)
            {
                if (Math.Abs(value.Y - controlScreenPoints[i].Y) < AppContext.hitTolerance) result = i;
            }
        }
        return result;
    }
    
    internal void AddNode(DiagramRenderer value)
    {
        var _cur = value.GetCurrentState();
        var _type = value.Mode;
        
        DiagramSnapshot _data= new DiagramSnapshot();
        _data.Mode = value.Mode;
        _data.State = _cur;

        // The first node has nothing to connect to, so it gets an empty path and no envelope.
        if(lastIndex == -1) // init
        {
            _data.Path = new SteamState[0];
        }
        else
        {
            SteamState _prev = Nodes[lastIndex].State;

            ChartStyleBase style = LineStyleRegistry.GetLineStyle(_type);
            _data.Path = style.Connect(_prev,_cur);
            _data.Envelope = style.Interpolate(_prev, _cur);

        }

        // A state equal to the last node's is dropped with no change, and the window updates are
        // skipped.
        if (IsNewState(_cur.Entropy, _cur.Enthalpy))
        {
            lastIndex++;
            Nodes[lastIndex] = _data;
            AllNodes.Add(_data);
            AppContext.MainWindow.SetP3Available(true);

            // Slot 99 is the last of the 100-entry array, so P1 is turned off once it is filled.
            if (lastIndex == 99)
            {
                AppContext.MainWindow.SetP1Available(false);
            }
        }
    }
    /// <summary>
    /// Only moves lastIndex back; the Nodes entry stays and is overwritten by the next add, while
    /// AllNodes keeps its copy and the next add appends another.
    /// </summary>
    internal void RemoveLastNode() // UndoMemory
    {
        lastIndex--;

        // Keeps the selection inside the route; emptying it leaves selectedIndex at -1.
        if (selectedIndex > lastIndex) selectedIndex = lastIndex;

        AppContext.MainWindow.SetP1Available(true);

        if (lastIndex == -1)
        {
            AppContext.MainWindow.SetP3Available(false);
        }
    }

    internal void InsertNode(DiagramSnapshot value, bool edit)
    {
        if (edit)
        {
            // Edit mode restarts the route at slot 0 and resets the selection, but AllNodes is
            // kept.
            selectedIndex = -1;
            lastIndex = -1;
        }
        if (IsNewState(value.State.Entropy, value.State.Enthalpy))
        {
            lastIndex++;
            // The selection moves with each insert, so after inserts from a reset the last
            // inserted node is selected.
            selectedIndex++;
            // Path and Envelope are stored as given, not computed as in AddNode.
            Nodes[lastIndex] = value;

            AllNodes.Add(value);
        }
    }

    internal DiagramSnapshot GetFirstNode()
    {
        if (lastIndex == -1) new ScaleUnsupportedError(MinMaxQuery.Cycle_FileGetSelectInfoStart);

        return Nodes[0];
    }

    internal DiagramSnapshot[] GetNodesAfterFirst()
    {
        List<DiagramSnapshot> arr = new List<DiagramSnapshot>();

        // Copies slots 1..lastIndex, pairing with GetFirstNode to split the route into its start
        // and the rest; yields an empty array for zero or one node.
        for (int i = 1; i <= lastIndex; ++i)
        {
            arr.Add(Nodes[i]);
        }

        return arr.ToArray();
    }

    /// <summary>
    /// Compares entropy and enthalpy with the last node exactly; a state differing in either counts
    /// as new.
    /// </summary>
    bool IsNewState(double ho, double po)
    {
        // An empty route accepts any state.
        if (lastIndex == -1) return true;
        double _ho = Nodes[lastIndex].State.Entropy, _po = Nodes[lastIndex].State.Enthalpy;

        // Only the last node is compared, so returning to an earlier, non-adjacent state is
        // accepted.
        if(ho == _ho && po == _po) return false;

        return true;
    }


}
