/// <summary>
/// Builds a fixed lookup table in the static constructor from ten StateVector points and ten
/// StateVector coefficient sets, and publishes it as a single SegmentTable in StateTables. The
/// points are created first and gathered into StatePoints in ascending Scale order. The coefficient
/// sets are filled next, and only then is the SegmentTable put together from those fields. Nothing
/// in this class changes the data after the constructor has run.
/// </summary>
internal static class HighPressureStateTables
{
    /// <summary>
    /// Ten points ordered by Scale from 863.15 to 1073.15; the SegmentTable's Markers field refers
    /// to this same array.
    /// </summary>
    internal static StateVector[] StatePoints;
    /// <summary>
    /// The sets A through J are each handed to one Marker field of the table, in a pairing that is
    /// not alphabetical; it is listed where the table is built.
    /// </summary>
    internal static StateVector CoefficientSetA;
    internal static StateVector CoefficientSetB;
    internal static StateVector CoefficientSetC;
    internal static StateVector CoefficientSetD;
    internal static StateVector CoefficientSetE;
    internal static StateVector CoefficientSetF;
    internal static StateVector CoefficientSetG;
    internal static StateVector CoefficientSetH;
    internal static StateVector CoefficientSetI;
    internal static StateVector CoefficientSetJ;
    /// <summary>
    /// Holds exactly one SegmentTable, built last so that every field it reads is already set.
    /// </summary>
    internal static SegmentTable[] StateTables;
    /// <summary>
    /// C# runs this once, before the first access to any static member. The table step reads the
    /// fields above, so it has to stay last; moved earlier, it would capture their default values.
    /// </summary>
    static HighPressureStateTables()
    {
        var point0 = new StateVector();
        // Every point here has Kind 2 and Magnitude 1e+08; only Scale, Offset, Rate, Coefficient
        // and Bias vary from point to point.
        point0.Kind = 2;
        point0.Magnitude = 1e+08;
        // Scale grows by 70/3 per point: 863.15 + 23.3333 = 886.4833 for point1, and nine steps
        // reach 1073.15 at point9.
        point0.Scale = 863.15;
        point0.Offset = 2.81294206060041e+06;
        point0.Rate = 5097.96902839319;
        point0.Coefficient = 0.00258471849590485;
        // The first and last points carry Bias 1.2, while the eight inner points carry -1.
        point0.Bias = 1.2;

        var point1 = new StateVector();
        point1.Kind = 2;
        point1.Magnitude = 1e+08;
        point1.Scale = 886.483333333333;
        point1.Offset = 2.93329610607764e+06;
        point1.Rate = 5235.56511825832;
        point1.Coefficient = 0.00279032683270218;
        point1.Bias = -1;

        var point2 = new StateVector();
        point2.Kind = 2;
        point2.Magnitude = 1e+08;
        point2.Scale = 909.816666666667;
        point2.Offset = 3.04796479921799e+06;
        point2.Rate = 5363.26051415045;
        point2.Coefficient = 0.00299704229970149;
        point2.Bias = -1;

        var point3 = new StateVector();
        point3.Kind = 2;
        point3.Magnitude = 1e+08;
        point3.Scale = 933.15;
        point3.Offset = 3.15639379869035e+06;
        point3.Rate = 5480.9474699953;
        point3.Coefficient = 0.00320214625209177;
        point3.Bias = -1;

        var point4 = new StateVector();
        point4.Kind = 2;
        point4.Magnitude = 1e+08;
        point4.Scale = 956.483333333333;
        point4.Offset = 3.25975320410396e+06;
        point4.Rate = 5590.35954608742;
        point4.Coefficient = 0.00340447986318706;
        point4.Bias = -1;

        var point5 = new StateVector();
        point5.Kind = 2;
        point5.Magnitude = 1e+08;
        point5.Scale = 979.816666666667;
        point5.Offset = 3.35851410715961e+06;
        point5.Rate = 5692.38376034899;
        point5.Coefficient = 0.00360202063180865;
        point5.Bias = -1;

        var point6 = new StateVector();
        point6.Kind = 2;
        point6.Magnitude = 1e+08;
        point6.Scale = 1003.15;
        point6.Offset = 3.45290574140383e+06;
        point6.Rate = 5787.59888105393;
        point6.Coefficient = 0.00379365132008847;
        point6.Bias = -1;

        var point7 = new StateVector();
        point7.Kind = 2;
        point7.Magnitude = 1e+08;
        point7.Scale = 1026.48333333333;
        point7.Offset = 3.54339109402082e+06;
        point7.Rate = 5876.7738442112;
        point7.Coefficient = 0.00397938193025443;
        point7.Bias = -1;

        var point8 = new StateVector();
        point8.Kind = 2;
        point8.Magnitude = 1e+08;
        point8.Scale = 1049.81666666667;
        point8.Offset = 3.6306091729436e+06;
        point8.Rate = 5960.79566636561;
        point8.Coefficient = 0.00415977267924684;
        point8.Bias = -1;

        var point9 = new StateVector();
        point9.Kind = 2;
        point9.Magnitude = 1e+08;
        point9.Scale = 1073.15;
        point9.Offset = 3.71518894353767e+06;
        point9.Rate = 6040.48367171238;
        point9.Coefficient = 0.00433550765324878;
        point9.Bias = 1.2;

        // The listed order is ascending in Scale, and Offset, Rate and Coefficient rise with it;
        // index i has Scale 863.15 + i × 70/3.
        StatePoints = new StateVector[] {point0, point1, point2, point3, point4, point5, point6, point7, point8, point9};
        // Sets A and B are all zeros. Sets C to J leave Kind, Magnitude and Bias at zero and fill
        // only some of Scale, Offset, Rate and Coefficient.
        CoefficientSetA = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = 0, Coefficient = 0, Bias = 0};
        CoefficientSetB = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = 0, Coefficient = 0, Bias = 0};
        CoefficientSetC = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0.000283291609699867, Rate = 0.000257047148239392, Coefficient = 0.000207133802483621, Bias = 0};
        CoefficientSetD = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = -7.20749493513643e-16, Coefficient = -0.00021845122747109, Bias = 0};
        CoefficientSetE = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 2.23722494793873e-16, Offset = 0, Rate = 8.96832596477986e-05, Coefficient = 6.60430718178596e-16, Bias = 0};
        CoefficientSetF = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -0.000191905857733802, Offset = 0, Rate = -1.26131161364888e-15, Coefficient = -0.00057621998328426, Bias = 0};
        CoefficientSetG = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 8.75000062351195e-16, Offset = 3.17675938960796e-15, Rate = 0, Coefficient = 1.89537236918006e-15, Bias = 0};
        CoefficientSetH = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -0.00027706184312369, Offset = -0.000141057297305636, Rate = 0, Coefficient = -0.000833634319291255, Bias = 0};
        CoefficientSetI = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 7.59845949027958e-05, Offset = 0.000315380411035157, Rate = 0.000290056635579921, Coefficient = 0, Bias = 0};
        CoefficientSetJ = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -9.40348309436201e-05, Offset = -1.40037494312798e-16, Rate = 0, Coefficient = 0, Bias = 0};

        // The inner block only limits the scope of table; tables carries the one-element array out
        // to StateTables.
        SegmentTable[] tables;
        {
            var table = new SegmentTable();
            // The integer 3 is cast to RegionKind; a C# enum cast accepts any integer, whether or
            // not it is a named member.
            table.Data = (RegionKind)3;
            // SegmentCount 10 equals the length of StatePoints, so adding or removing a point
            // means changing both.
            table.SegmentCount = 10;
            // Here CurrentIndex and FirstIndex are 2 and SecondIndex is 0; the other two tables in
            // this document use different triples.
            table.CurrentIndex = 2;
            table.FirstIndex = 2;
            table.SecondIndex = 0;
            // Arrays are reference types, so Markers and StatePoints are the same array, and a
            // change to an element through one is seen through the other.
            table.Markers = StatePoints;
            table.MarkerSix = CoefficientSetA;
            table.MarkerOne = CoefficientSetB;
            table.MarkerSeven = CoefficientSetC;
            table.MarkerTwo = CoefficientSetD;
            table.MarkerEight = CoefficientSetE;
            table.MarkerThree = CoefficientSetF;
            table.MarkerNine = CoefficientSetG;
            table.MarkerFour = CoefficientSetH;
            table.MarkerTen = CoefficientSetI;
            table.MarkerFive = CoefficientSetJ;
            tables = new SegmentTable[] {table};
        }
        StateTables = tables;
    }
}
