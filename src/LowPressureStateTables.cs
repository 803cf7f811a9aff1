/// <summary>
/// Builds a 24-point lookup table and its ten coefficient sets once, and exposes them as a single
/// SegmentTable in StateTables. The static constructor creates each StateVector point and collects
/// the points in ascending Scale order into StatePoints. It then fills the coefficient sets and
/// finally assembles the table from those fields, which are already assigned by then. The layout
/// matches the other two tables in this document. It differs only in the point count, the values,
/// the integer cast to RegionKind and the three index fields.
/// </summary>
internal static class LowPressureStateTables
{
    /// <summary>
    /// Twenty-four points ordered by Scale from 273.15 to 1073.15; the table's Markers field refers
    /// to this same array.
    /// </summary>
    internal static StateVector[] StatePoints;
    /// <summary>
    /// The ten coefficient sets A through J are each handed to one Marker field of the table, using
    /// the same pairing as the other two tables.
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
    /// A one-element array holding the table that is built at the end of the constructor.
    /// </summary>
    internal static SegmentTable[] StateTables;
    /// <summary>
    /// Runs once, before the first use of any static member. The steps are ordered so that the
    /// table is built only from fields that are already assigned; built earlier, it would hold
    /// default values.
    /// </summary>
    static LowPressureStateTables()
    {
        var point0 = new StateVector();
        // point0 is the only point with Kind 4 and the only one with Bias 1. Points 1 to 22 have
        // Kind 2 and Bias -1, and point23 has Kind 2 with Bias 1.2.
        point0.Kind = 4;
        // All 24 points share Magnitude 611.213, so only Scale, Offset, Rate, Coefficient and Bias
        // tell them apart.
        point0.Magnitude = 611.213;
        // Scale starts at 273.15 and grows by 800/23 ≈ 34.7826 per point: 273.15 + 34.7826 =
        // 307.9326 for point1, and 23 steps reach 1073.15.
        point0.Scale = 273.15;
        point0.Offset = 2.50089261745023e+06;
        point0.Rate = 9155.75915045612;
        // Coefficient grows by about 26.27 per point, from 206.14 here to 232.46 at point1; Offset
        // and Rate also rise with every point.
        point0.Coefficient = 206.139607445584;
        point0.Bias = 1;

        var point1 = new StateVector();
        point1.Kind = 2;
        point1.Magnitude = 611.213;
        point1.Scale = 307.932608695652;
        point1.Offset = 2.56600861764681e+06;
        point1.Rate = 9380.16012180412;
        point1.Coefficient = 232.46178081115;
        point1.Bias = -1;

        var point2 = new StateVector();
        point2.Kind = 2;
        point2.Magnitude = 611.213;
        point2.Scale = 342.715217391304;
        point2.Offset = 2.63121727659807e+06;
        point2.Rate = 9580.78527114323;
        point2.Coefficient = 258.748323085221;
        point2.Bias = -1;

        var point3 = new StateVector();
        point3.Kind = 2;
        point3.Magnitude = 611.213;
        point3.Scale = 377.497826086957;
        point3.Offset = 2.6968078293597e+06;
        point3.Rate = 9763.0590853365;
        point3.Coefficient = 285.024113953433;
        point3.Bias = -1;

        var point4 = new StateVector();
        point4.Kind = 2;
        point4.Magnitude = 611.213;
        point4.Scale = 412.280434782609;
        point4.Offset = 2.76290166413457e+06;
        point4.Rate = 9930.53031891843;
        point4.Coefficient = 311.294978914344;
        point4.Bias = -1;

        var point5 = new StateVector();
        point5.Kind = 2;
        point5.Magnitude = 611.213;
        point5.Scale = 447.063043478261;
        point5.Offset = 2.82958246756373e+06;
        point5.Rate = 10085.7955249053;
        point5.Coefficient = 337.56337070451;
        point5.Bias = -1;

        var point6 = new StateVector();
        point6.Kind = 2;
        point6.Magnitude = 611.213;
        point6.Scale = 481.845652173913;
        point6.Offset = 2.89690747951696e+06;
        point6.Rate = 10230.8094344527;
        point6.Coefficient = 363.830414416378;
        point6.Bias = -1;

        var point7 = new StateVector();
        point7.Kind = 2;
        point7.Magnitude = 611.213;
        point7.Scale = 516.628260869565;
        point7.Offset = 2.96491651904023e+06;
        point7.Rate = 10367.0824047918;
        point7.Coefficient = 390.096665557833;
        point7.Bias = -1;

        var point8 = new StateVector();
        point8.Kind = 2;
        point8.Magnitude = 611.213;
        point8.Scale = 551.410869565217;
        point8.Offset = 3.03363861558913e+06;
        point8.Rate = 10495.8089030949;
        point8.Coefficient = 416.362417988655;
        point8.Bias = -1;

        var point9 = new StateVector();
        point9.Kind = 2;
        point9.Magnitude = 611.213;
        point9.Scale = 586.193478260869;
        point9.Offset = 3.1030964905425e+06;
        point9.Rate = 10617.9528256044;
        point9.Coefficient = 442.627837599659;
        point9.Bias = -1;

        var point10 = new StateVector();
        point10.Kind = 2;
        point10.Magnitude = 611.213;
        point10.Scale = 620.976086956522;
        point10.Offset = 3.17330935288365e+06;
        point10.Rate = 10734.3053820305;
        point10.Coefficient = 468.89302389585;
        point10.Bias = -1;

        var point11 = new StateVector();
        point11.Kind = 2;
        point11.Magnitude = 611.213;
        point11.Scale = 655.758695652174;
        point11.Offset = 3.24429446534182e+06;
        point11.Rate = 10845.5252498739;
        point11.Coefficient = 495.158039959303;
        point11.Bias = -1;

        var point12 = new StateVector();
        point12.Kind = 2;
        point12.Magnitude = 611.213;
        point12.Scale = 690.541304347826;
        point12.Offset = 3.31606786133946e+06;
        point12.Rate = 10952.1670725266;
        point12.Coefficient = 521.422927794742;
        point12.Bias = -1;

        var point13 = new StateVector();
        point13.Kind = 2;
        point13.Magnitude = 611.213;
        point13.Scale = 725.323913043478;
        point13.Offset = 3.38864450940137e+06;
        point13.Rate = 11054.7021634039;
        point13.Coefficient = 547.68771658245;
        point13.Bias = -1;

        var point14 = new StateVector();
        point14.Kind = 2;
        point14.Magnitude = 611.213;
        point14.Scale = 760.10652173913;
        point14.Offset = 3.4620381496001e+06;
        point14.Rate = 11153.5339126605;
        point14.Coefficient = 573.952427329649;
        point14.Bias = -1;

        var point15 = new StateVector();
        point15.Kind = 2;
        point15.Magnitude = 611.213;
        point15.Scale = 794.889130434782;
        point15.Offset = 3.53626096986345e+06;
        point15.Rate = 11249.0095367867;
        point15.Coefficient = 600.217075612236;
        point15.Bias = -1;

        var point16 = new StateVector();
        point16.Kind = 2;
        point16.Magnitude = 611.213;
        point16.Scale = 829.671739130434;
        point16.Offset = 3.6113232470475e+06;
        point16.Rate = 11341.429266003;
        point16.Coefficient = 626.481673260988;
        point16.Bias = -1;

        var point17 = new StateVector();
        point17.Kind = 2;
        point17.Magnitude = 611.213;
        point17.Scale = 864.454347826087;
        point17.Offset = 3.68723304580538e+06;
        point17.Rate = 11431.0537115114;
        point17.Coefficient = 652.746229440494;
        point17.Bias = -1;

        var point18 = new StateVector();
        point18.Kind = 2;
        point18.Magnitude = 611.213;
        point18.Scale = 899.236956521739;
        point18.Offset = 3.76399604479031e+06;
        point18.Rate = 11518.1099228245;
        point18.Coefficient = 679.010751365003;
        point18.Bias = -1;

        var point19 = new StateVector();
        point19.Kind = 2;
        point19.Magnitude = 611.213;
        point19.Scale = 934.019565217391;
        point19.Offset = 3.84161554244171e+06;
        point19.Rate = 11602.7964908107;
        point19.Coefficient = 705.27524478909;
        point19.Bias = -1;

        var point20 = new StateVector();
        point20.Kind = 2;
        point20.Magnitude = 611.213;
        point20.Scale = 968.802173913043;
        point20.Offset = 3.92009268185157e+06;
        point20.Rate = 11685.2879475561;
        point20.Coefficient = 731.539714353767;
        point20.Bias = -1;

        var point21 = new StateVector();
        point21.Kind = 2;
        point21.Magnitude = 611.213;
        point21.Scale = 1003.5847826087;
        point21.Offset = 3.99942692476596e+06;
        point21.Rate = 11765.7386424991;
        point21.Coefficient = 757.804163836813;
        point21.Bias = -1;

        var point22 = new StateVector();
        point22.Kind = 2;
        point22.Magnitude = 611.213;
        point22.Scale = 1038.36739130435;
        point22.Offset = 4.07961679774611e+06;
        point22.Rate = 11844.28622456;
        point22.Coefficient = 784.068596337759;
        point22.Bias = -1;

        var point23 = new StateVector();
        point23.Kind = 2;
        point23.Magnitude = 611.213;
        // This top Scale of 1073.15 equals the top Scale of HighPressureStateTables, although the
        // other fields of the two points differ.
        point23.Scale = 1073.15;
        point23.Offset = 4.16066092824867e+06;
        point23.Rate = 11921.0548250511;
        point23.Coefficient = 810.333014417133;
        // Bias 1.2 marks this last point, as it marks the last point of the other two tables.
        point23.Bias = 1.2;

        // The listed order is ascending in Scale, with index i at Scale 273.15 + i × 800/23; for
        // example, index 12 gives 273.15 + 417.3913 = 690.5413.
        StatePoints = new StateVector[] {point0, point1, point2, point3, point4, point5, point6, point7, point8, point9, point10, point11, point12, point13, point14, point15, point16, point17, point18, point19, point20, point21, point22, point23};
        // A and B hold only zeros, as they do in the other two tables.
        CoefficientSetA = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = 0, Coefficient = 0, Bias = 0};
        CoefficientSetB = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = 0, Coefficient = 0, Bias = 0};
        // In sets C to J, Kind, Magnitude and Bias stay zero; only Scale, Offset, Rate and
        // Coefficient carry numbers, and some of those are zero too.
        CoefficientSetC = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 2.18653728961262e-05, Rate = 0.000382528644550253, Coefficient = 4.62159837797795e-05, Bias = 0};
        CoefficientSetD = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = -3.07304816356262e-05, Rate = 0, Coefficient = -5.57019136311021e-16, Bias = 0};
        CoefficientSetE = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 9.49889546293033e-05, Offset = 0, Rate = 0.000366711348538951, Coefficient = 9.56935409703818e-05, Bias = 0};
        CoefficientSetF = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -0.000104205587087729, Offset = 0, Rate = -3.46051508752439e-16, Coefficient = -6.18680097503083e-05, Bias = 0};
        CoefficientSetG = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 1.95880217636493e-15, Offset = 6.34510816288429e-16, Rate = 0, Coefficient = 1.94560242846756e-15, Bias = 0};
        CoefficientSetH = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -0.00189337728439175, Offset = -0.000389127883414076, Rate = 0, Coefficient = -0.00185403172163813, Bias = 0};
        CoefficientSetI = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 2.68513569950286e-08, Offset = 1.28936982719398e-05, Rate = 0.000373680826078731, Coefficient = 0, Bias = 0};
        CoefficientSetJ = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -4.60925642898495e-05, Offset = -3.07516518338807e-05, Rate = -3.5914642127817e-16, Coefficient = 0, Bias = 0};

        // The block keeps table local, and tables carries the finished array out to StateTables.
        SegmentTable[] tables;
        {
            var table = new SegmentTable();
            // The integer 6 is cast to RegionKind; C# allows this cast whether or not 6 is a named
            // member of the enum.
            table.Data = (RegionKind)6;
            // SegmentCount 24 equals StatePoints.Length, so a point added or removed above needs
            // this value changed too.
            table.SegmentCount = 24;
            // The index triple here is CurrentIndex 2, FirstIndex 0, SecondIndex 2.
            // HighPressureStateTables uses 2, 2, 0 and SupercriticalStateTables uses 3, 3, 0.
            table.CurrentIndex = 2;
            table.FirstIndex = 0;
            table.SecondIndex = 2;
            // This is the same array as StatePoints, not a copy, because arrays are reference
            // types.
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
        // Assigned last, after every field the table depends on has been set.
        StateTables = tables;
    }
}
