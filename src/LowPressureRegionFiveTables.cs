/// <summary>
/// Builds one SegmentTable of kind Hdplo and exposes it through RegionOneModels, together with the
/// StateVector data it is made from. The 18-row StateTable becomes the model's Markers, and ten
/// single StateVector fields fill its MarkerOne to MarkerTen slots. Every field is assigned inside
/// the static constructor, and C# runs that constructor before any static member of the class is
/// first used. As a result, readers of RegionOneModels always see a fully built model.
/// </summary>
internal static class LowPressureRegionFiveTables {
    /// <summary>
    /// Rows are ordered by Scale, which rises in even steps of about 70.588 from 1073.15 to
    /// 2273.15, that is 1200 spread over 17 gaps. Magnitude is 611.213 in every row, and Offset,
    /// Rate and Coefficient grow with each row, with Coefficient growing by about 53.30 per step.
    /// The first row has Kind 2 and Bias 1.2, the last has Bias 1.5, and the sixteen rows between
    /// have Kind 5 and Bias -1.
    /// </summary>
    internal static StateVector[] StateTable;

    /// <summary>
    /// ZeroBasis and UnitBasis are both built with every field zero, so despite its name UnitBasis
    /// holds no value of one.
    /// </summary>
    internal static StateVector ZeroBasis;

    internal static StateVector UnitBasis;

    /// <summary>
    /// The eight fields from OffsetTerm to ResidualTerm keep Kind, Magnitude and Bias at zero and
    /// carry small values, between about 2e-16 and 4e-4 in size.
    /// </summary>
    internal static StateVector OffsetTerm;

    internal static StateVector ScaleTerm;

    internal static StateVector CrossTerm;

    internal static StateVector ShiftTerm;

    internal static StateVector LinearTerm;

    internal static StateVector ReferenceTerm;

    internal static StateVector DriftTerm;

    internal static StateVector ResidualTerm;

    /// <summary>
    /// Holds a single element, created at the end of the static constructor from the fields above.
    /// </summary>
    internal static SegmentTable[] RegionOneModels;

    /// <summary>
    /// Order matters here: the vectors and StateTable are assigned first and the SegmentTable last.
    /// Each marker assignment reads the field's value at that moment, so if the model were built
    /// earlier it would receive the fields' default values instead of this data.
    /// </summary>
    static LowPressureRegionFiveTables() {
        StateTable = new StateVector[] {
            new StateVector() { Kind = 2, Magnitude = 611.213, Scale = 1073.15, Offset = 4.16066092824867e+06, Rate = 11921.0548250511, Coefficient = 810.333014417133, Bias = 1.2 },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1143.73823529412, Offset = 4.32779731502983e+06, Rate = 12071.873408293, Coefficient = 863.634305891733, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1214.32647058824, Offset = 4.49825483183309e+06, Rate = 12216.4766006536, Coefficient = 916.935553285843, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1284.91470588235, Offset = 4.6720093422649e+06, Rate = 12355.5471222236, Coefficient = 970.236770923622, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1355.50294117647, Offset = 4.84896974873662e+06, Rate = 12489.6081446413, Coefficient = 1023.53796494701, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1426.09117647059, Offset = 5.02901286307366e+06, Rate = 12619.0799631457, Coefficient = 1076.83914000088, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1496.67941176471, Offset = 5.21199579995452e+06, Rate = 12744.308396893, Coefficient = 1130.14029964922, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1567.26764705882, Offset = 5.39776502118808e+06, Rate = 12865.5844460372, Coefficient = 1183.44144666253, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1637.85588235294, Offset = 5.58616304123195e+06, Rate = 12983.1581517451, Coefficient = 1236.74258322007, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1708.44411764706, Offset = 5.77703347037517e+06, Rate = 13097.2485337473, Coefficient = 1290.04371105446, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1779.03235294118, Offset = 5.97022485729471e+06, Rate = 13208.0508246387, Coefficient = 1343.34483155682, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1849.62058823529, Offset = 6.16559365172982e+06, Rate = 13315.7418097958, Coefficient = 1396.64594585408, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1920.20882352941, Offset = 6.3630065136916e+06, Rate = 13420.483819342, Coefficient = 1449.94705486676, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 1990.79705882353, Offset = 6.56234213139952e+06, Rate = 13522.427747459, Coefficient = 1503.2481593525, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 2061.38529411765, Offset = 6.76349266570461e+06, Rate = 13621.7153607553, Coefficient = 1556.54925993932, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 2131.97352941176, Offset = 6.96636490756737e+06, Rate = 13718.4810807665, Coefficient = 1609.85035715119, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 2202.56176470588, Offset = 7.17088121296347e+06, Rate = 13812.8533731735, Coefficient = 1663.15145142794, Bias = -1d },
            new StateVector() { Kind = 5, Magnitude = 611.213, Scale = 2273.15, Offset = 7.37698026359843e+06, Rate = 13904.9558398675, Coefficient = 1716.45254314089, Bias = 1.5 },
        };
        ZeroBasis = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = 0d,
            Rate = 0d,
            Coefficient = 0d,
            Bias = 0d,
        };
        UnitBasis = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = 0d,
            Rate = 0d,
            Coefficient = 0d,
            Bias = 0d,
        };
        // OffsetTerm.Offset equals DriftTerm.Offset digit for digit, but LinearTerm.Offset differs
        // in its last digits. Treat the three as separate values rather than one shared constant.
        OffsetTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = 4.26897812919417e-06,
            Rate = 7.00160740949518e-05,
            Coefficient = 1.08448561741216e-08,
            Bias = 0d,
        };
        // Only Offset is nonzero in this vector.
        ScaleTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = -9.72318315501094e-05,
            Rate = 0d,
            Coefficient = 0d,
            Bias = 0d,
        };
        // Scale and Coefficient agree here to about four significant figures but are not equal.
        CrossTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0.000157275614469499,
            Offset = 0d,
            Rate = 0.000101051561835586,
            Coefficient = 0.000157286591355817,
            Bias = 0d,
        };
        ShiftTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = -2.99216527341175e-07,
            Offset = 0d,
            Rate = -2.75940961280848e-16,
            Coefficient = -2.91454555162379e-07,
            Bias = 0d,
        };
        LinearTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 9.03599017030807e-16,
            Offset = 4.26897812975937e-06,
            Rate = 0d,
            Coefficient = 7.56561307992348e-09,
            Bias = 0d,
        };
        // Every nonzero value in this vector is negative.
        ReferenceTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = -0.000354755927157573,
            Offset = -0.000316510346040814,
            Rate = 0d,
            Coefficient = -0.000354747444083731,
            Bias = 0d,
        };
        DriftTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 2.15431766885986e-16,
            Offset = 4.26897812919417e-06,
            Rate = 7.00140636575694e-05,
            Coefficient = 0d,
            Bias = 0d,
        };
        ResidualTerm = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = -1.08447999680708e-08,
            Offset = -9.72380787176421e-05,
            Rate = -3.00770730814975e-16,
            Coefficient = 0d,
            Bias = 0d,
        };
        // The index values here differ from those in RegionOneThreeBoundaryTables, so each region's
        // model keeps its own settings and they should not be copied across.
        SegmentTable model = new SegmentTable();
        model.Data = RegionKind.Hdplo;
        // Set by hand to match the 18 rows of StateTable rather than read from the array length,
        // so adding or removing a row means changing this number as well.
        model.SegmentCount = 18;
        // With 18 rows, the indices 5, 0 and 5 set here all fall inside the valid range 0 to 17.
        model.CurrentIndex = 5;
        model.FirstIndex = 0;
        model.SecondIndex = 5;
        // Markers receives the StateTable array itself, so the model and the field refer to the
        // same array, and a row replaced through either one is seen by both.
        model.Markers = StateTable;
        // The slots are filled alternately (Six, One, Seven, Two and so on up to Ten, Five). The
        // two all-zero vectors go to MarkerSix and MarkerOne.
        model.MarkerSix = ZeroBasis;
        model.MarkerOne = UnitBasis;
        model.MarkerSeven = OffsetTerm;
        model.MarkerTwo = ScaleTerm;
        model.MarkerEight = CrossTerm;
        model.MarkerThree = ShiftTerm;
        model.MarkerNine = LinearTerm;
        model.MarkerFour = ReferenceTerm;
        model.MarkerTen = DriftTerm;
        model.MarkerFive = ResidualTerm;
        RegionOneModels = new SegmentTable[] { model };
    }
}
