/// <summary>
/// Builds a 16-point lookup table plus ten coefficient sets once, and exposes them as one
/// SegmentTable in StateTables. The static constructor creates the points and collects them in
/// ascending Scale order into StatePoints. It then fills the coefficient sets and assembles the
/// table from those fields. Its last point matches the first point of HighPressureStateTables field
/// by field, so the two tables share the point at Scale 863.15.
/// </summary>
internal static class SupercriticalStateTables
{
    /// <summary>
    /// Sixteen points ordered by Scale from 623.15 to 863.15; the table's Markers field is this
    /// same array.
    /// </summary>
    internal static StateVector[] StatePoints;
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
    /// Runs once, before the first access to any static member. The table is built last so that it
    /// picks up the assigned fields rather than their defaults.
    /// </summary>
    static SupercriticalStateTables()
    {
        var point0 = new StateVector();
        // point0 alone has Kind 1; points 1 to 14 have Kind 3 and point15 has Kind 2. Every point
        // shares Magnitude 1e+08.
        point0.Kind = 1;
        point0.Magnitude = 1e+08;
        // Scale steps by exactly 16 (623.15, 639.15, 655.15 and so on), and 15 steps reach 863.15.
        point0.Scale = 623.15;
        point0.Offset = 1.5539225033716e+06;
        point0.Rate = 3397.78295470189;
        point0.Coefficient = 0.00131176002700414;
        // Bias is -1 on every point except the last, which has 1.2. Unlike the other two tables,
        // the first point here does not carry a positive Bias.
        point0.Bias = -1;

        var point1 = new StateVector();
        point1.Kind = 3;
        point1.Magnitude = 1e+08;
        point1.Scale = 639.15;
        point1.Offset = 1.62824281931505e+06;
        point1.Rate = 3515.53159117263;
        point1.Coefficient = 0.00134934319878904;
        point1.Bias = -1;

        var point2 = new StateVector();
        point2.Kind = 3;
        point2.Magnitude = 1e+08;
        point2.Scale = 655.15;
        point2.Offset = 1.70405513730903e+06;
        point2.Rate = 3632.68067156759;
        point2.Coefficient = 0.00139091402659773;
        point2.Bias = -1;

        var point3 = new StateVector();
        point3.Kind = 3;
        point3.Magnitude = 1e+08;
        point3.Scale = 671.15;
        point3.Offset = 1.7813693606762e+06;
        point3.Rate = 3749.26811388227;
        point3.Coefficient = 0.00143705267106275;
        point3.Bias = -1;

        var point4 = new StateVector();
        point4.Kind = 3;
        point4.Magnitude = 1e+08;
        point4.Scale = 687.15;
        point4.Offset = 1.86025006413746e+06;
        point4.Rate = 3865.41492014133;
        point4.Coefficient = 0.00148847347547911;
        point4.Bias = -1;

        var point5 = new StateVector();
        point5.Kind = 3;
        point5.Magnitude = 1e+08;
        point5.Scale = 703.15;
        point5.Offset = 1.9408970721719e+06;
        point5.Rate = 3981.42868847777;
        point5.Coefficient = 0.00154604990517078;
        point5.Bias = -1;

        var point6 = new StateVector();
        point6.Kind = 3;
        point6.Magnitude = 1e+08;
        point6.Scale = 719.15;
        point6.Offset = 2.02350085996723e+06;
        point6.Rate = 4097.58348438486;
        point6.Coefficient = 0.00161075005734128;
        point6.Bias = -1;

        var point7 = new StateVector();
        point7.Kind = 3;
        point7.Magnitude = 1e+08;
        point7.Scale = 735.15;
        point7.Offset = 2.10813177739923e+06;
        point7.Rate = 4213.97026619056;
        point7.Coefficient = 0.00168353871883039;
        point7.Bias = -1;

        var point8 = new StateVector();
        point8.Kind = 3;
        point8.Magnitude = 1e+08;
        point8.Scale = 751.15;
        point8.Offset = 2.19468182674339e+06;
        point8.Rate = 4330.43418044455;
        point8.Coefficient = 0.00176525966693656;
        point8.Bias = -1;

        var point9 = new StateVector();
        point9.Kind = 3;
        point9.Magnitude = 1e+08;
        point9.Scale = 767.15;
        point9.Offset = 2.28284659170887e+06;
        point9.Rate = 4446.57139362133;
        point9.Coefficient = 0.00185650652596195;
        point9.Bias = -1;

        var point10 = new StateVector();
        point10.Kind = 3;
        point10.Magnitude = 1e+08;
        point10.Scale = 783.15;
        point10.Offset = 2.37214088633323e+06;
        point10.Rate = 4561.76977083182;
        point10.Coefficient = 0.00195749993499948;
        point10.Bias = -1;

        var point11 = new StateVector();
        point11.Kind = 3;
        point11.Magnitude = 1e+08;
        point11.Scale = 799.15;
        point11.Offset = 2.46194391579582e+06;
        point11.Rate = 4675.28276290074;
        point11.Coefficient = 0.00206799772877363;
        point11.Bias = -1;

        var point12 = new StateVector();
        point12.Kind = 3;
        point12.Magnitude = 1e+08;
        point12.Scale = 815.15;
        point12.Offset = 2.55156614313833e+06;
        point12.Rate = 4786.322888512;
        point12.Coefficient = 0.00218726768321806;
        point12.Bias = -1;

        var point13 = new StateVector();
        point13.Kind = 3;
        point13.Magnitude = 1e+08;
        point13.Scale = 831.15;
        point13.Offset = 2.6403251679798e+06;
        point13.Rate = 4894.15711017952;
        point13.Coefficient = 0.00231414292495214;
        point13.Bias = -1;

        var point14 = new StateVector();
        point14.Kind = 3;
        point14.Magnitude = 1e+08;
        point14.Scale = 847.15;
        point14.Offset = 2.72761488337943e+06;
        point14.Rate = 4998.18513598518;
        point14.Coefficient = 0.00244715496134062;
        point14.Bias = -1;

        var point15 = new StateVector();
        // This point repeats point0 of HighPressureStateTables in Kind, Magnitude, Scale, Offset,
        // Rate, Coefficient and Bias. Editing one without the other makes the two tables disagree
        // at Scale 863.15.
        point15.Kind = 2;
        point15.Magnitude = 1e+08;
        point15.Scale = 863.15;
        point15.Offset = 2.81294206060041e+06;
        point15.Rate = 5097.96902839319;
        point15.Coefficient = 0.00258471849590485;
        point15.Bias = 1.2;

        // Index i has Scale 623.15 + 16 × i, so index 10 gives 783.15; Offset, Rate and
        // Coefficient also rise with the index.
        StatePoints = new StateVector[] {point0, point1, point2, point3, point4, point5, point6, point7, point8, point9, point10, point11, point12, point13, point14, point15};
        // A and B are all zeros, as they are in the other two tables.
        CoefficientSetA = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = 0, Coefficient = 0, Bias = 0};
        CoefficientSetB = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 0, Rate = 0, Coefficient = 0, Bias = 0};
        // From C to J, only Scale, Offset, Rate and Coefficient carry numbers. C leaves
        // Coefficient at 0, and J holds only values of order 1e-14 in its nonzero fields.
        CoefficientSetC = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = 9.99785334848064e-05, Rate = 0.000111177570368821, Coefficient = 0, Bias = 0};
        CoefficientSetD = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0, Offset = -0.000128772324605502, Rate = -7.17796362625283e-06, Coefficient = -0.000680045751071807, Bias = 0};
        CoefficientSetE = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 6.95249737150105e-05, Offset = 0, Rate = 0.000108038691924653, Coefficient = 2.72543995535526e-11, Bias = 0};
        CoefficientSetF = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -6.0735840182685e-05, Offset = 0, Rate = -2.07560245989877e-06, Coefficient = -0.000580613342158, Bias = 0};
        CoefficientSetG = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 5.61687765549011e-06, Offset = 2.82817032259065e-06, Rate = 0, Coefficient = 1.07216437921575e-11, Bias = 0};
        CoefficientSetH = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -0.000105218209818706, Offset = -0.000148134174951694, Rate = 0, Coefficient = -0.000718536413000702, Bias = 0};
        CoefficientSetI = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = 0.00033472802836607, Offset = 0.000492586120821476, Rate = 0.000457915045311359, Coefficient = 0, Bias = 0};
        CoefficientSetJ = new StateVector()
            {Kind = 0, Magnitude = 0, Scale = -9.70113452137517e-15, Offset = -2.71518977959286e-14, Rate = -1.63309165514471e-14, Coefficient = 0, Bias = 0};

        SegmentTable[] tables;
        {
            var table = new SegmentTable();
            // The integer 2 is cast to RegionKind; the cast compiles for any integer, named member
            // or not.
            table.Data = (RegionKind)2;
            // SegmentCount 16 equals StatePoints.Length and has to change whenever points are
            // added or removed.
            table.SegmentCount = 16;
            // CurrentIndex and FirstIndex are both 3 and SecondIndex is 0; the other two tables
            // use 2, 2, 0 and 2, 0, 2.
            table.CurrentIndex = 3;
            table.FirstIndex = 3;
            table.SecondIndex = 0;
            // Shares the StatePoints array instead of copying it, because arrays are reference
            // types.
            table.Markers = StatePoints;
            // The pairing of sets to markers is the same as in the other two tables: A to Six, B
            // to One, and so on in alternation up to J to Five.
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
        // Set last, after all the fields the table reads have been assigned.
        StateTables = tables;
    }
}
