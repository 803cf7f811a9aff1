/// <summary>
/// Builds one SegmentTable of kind Usv and exposes it through RegionTwoModels, together with the
/// StateVector data behind it. The ten-row StateTableTwo becomes the model's Markers, and ten
/// single StateVector fields fill MarkerOne to MarkerTen. The layout mirrors
/// LowPressureRegionFiveTables: there, rows step through Scale with Magnitude held fixed, while
/// here Scale stays at 623.15 and Magnitude steps upward. As in that class, the static constructor
/// assigns everything before any member is first used.
/// </summary>
internal static class RegionOneThreeBoundaryTables {
    /// <summary>
    /// Magnitude rises from 1.65292e+07 to 1e+08, with gaps that widen from row to row. Rate falls
    /// by about 42.28 per row, since (3778.28 - 3397.78) / 9 ≈ 42.28, and Offset and Coefficient
    /// also fall steadily. The first row has Kind 4 and Bias 0, and the other nine have Kind 1 and
    /// Bias -1.
    /// </summary>
    internal static StateVector[] StateTableTwo;

    /// <summary>
    /// Only Rate and Coefficient are nonzero, and both are very small, on the order of 1e-16 and
    /// 1e-13.
    /// </summary>
    internal static StateVector BasisTwo;

    internal static StateVector OffsetTwo;

    /// <summary>
    /// NullTwo and UnitTwo are both all zero, like ZeroBasis and UnitBasis in the other class.
    /// Here, though, they go to MarkerSeven and MarkerTwo.
    /// </summary>
    internal static StateVector NullTwo;

    internal static StateVector UnitTwo;

    /// <summary>
    /// Scale is zero in every single vector here, while ScaleTwo to ResidualTwo each set Magnitude.
    /// This is the reverse of LowPressureRegionFiveTables, where Magnitude is zero in every single
    /// vector.
    /// </summary>
    internal static StateVector ScaleTwo;

    internal static StateVector CrossTwo;

    internal static StateVector ShiftTwo;

    internal static StateVector LinearTwo;

    internal static StateVector ReferenceTwo;

    internal static StateVector ResidualTwo;

    internal static SegmentTable[] RegionTwoModels;

    /// <summary>
    /// The same ordering rule applies as in LowPressureRegionFiveTables: every vector is assigned
    /// before the model reads it into a slot.
    /// </summary>
    static RegionOneThreeBoundaryTables() {
        StateTableTwo = new StateVector[] {
            new StateVector() { Kind = 4, Magnitude = 1.65292e+07, Scale = 623.15, Offset = 1.67085787871885e+06, Rate = 3778.28069482193, Coefficient = 0.00174006950940657, Bias = 0d },
            new StateVector() { Kind = 1, Magnitude = 1.94015996691012e+07, Scale = 623.15, Offset = 1.64941009619679e+06, Rate = 3736.00316814193, Coefficient = 0.00167520137200597, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 2.34486210945958e+07, Scale = 623.15, Offset = 1.62971751756281e+06, Rate = 3693.72564146192, Coefficient = 0.00161637588667596, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 2.88279182120376e+07, Scale = 623.15, Offset = 1.61191382558608e+06, Rate = 3651.44811478192, Coefficient = 0.00156249993211429, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 3.57154389959159e+07, Scale = 623.15, Offset = 1.59615095555788e+06, Rate = 3609.17058810191, Coefficient = 0.00151296542770969, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 4.43041814123642e+07, Scale = 623.15, Offset = 1.58259336597252e+06, Rate = 3566.89306142191, Coefficient = 0.0014669849910804, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 5.48210968208957e+07, Scale = 623.15, Offset = 1.57144152614271e+06, Rate = 3524.6155347419, Coefficient = 0.00142422440347294, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 6.74651069804858e+07, Scale = 623.15, Offset = 1.56284157190746e+06, Rate = 3482.3380080619, Coefficient = 0.0013842975712456, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 8.24496814289364e+07, Scale = 623.15, Offset = 1.55694855767903e+06, Rate = 3440.06048138189, Coefficient = 0.00134689451063571, Bias = -1d },
            new StateVector() { Kind = 1, Magnitude = 1e+08, Scale = 623.15, Offset = 1.5539225033716e+06, Rate = 3397.78295470189, Coefficient = 0.00131176002700414, Bias = -1d },
        };
        BasisTwo = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = 0d,
            Rate = 2.48689192959955e-16,
            Coefficient = 9.84241784875066e-14,
            Bias = 0d,
        };
        OffsetTwo = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = -0.000750367437043681,
            Rate = -0.000542044775478113,
            Coefficient = -0.00233309590044505,
            Bias = 0d,
        };
        NullTwo = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = 0d,
            Rate = 0d,
            Coefficient = 0d,
            Bias = 0d,
        };
        UnitTwo = new StateVector() {
            Kind = 0,
            Magnitude = 0d,
            Scale = 0d,
            Offset = 0d,
            Rate = 0d,
            Coefficient = 0d,
            Bias = 0d,
        };
        ScaleTwo = new StateVector() {
            Kind = 0,
            Magnitude = 3.08438765213081e-14,
            Scale = 0d,
            Offset = 0d,
            Rate = 0.00152322095707231,
            Coefficient = 0.00306073754533274,
            Bias = 0d,
        };
        // At about -0.0268, this Magnitude is the largest value in size among the single vectors
        // in this class.
        CrossTwo = new StateVector() {
            Kind = 0,
            Magnitude = -0.026792398736352,
            Scale = 0d,
            Offset = 0d,
            Rate = -8.60562378046989e-16,
            Coefficient = -0.000130437635032166,
            Bias = 0d,
        };
        ShiftTwo = new StateVector() {
            Kind = 0,
            Magnitude = 3.14129517338783e-14,
            Scale = 0d,
            Offset = 0d,
            Rate = 0d,
            Coefficient = 1.77465590367499e-14,
            Bias = 0d,
        };
        LinearTwo = new StateVector() {
            Kind = 0,
            Magnitude = -0.00770773143408991,
            Scale = 0d,
            Offset = -0.000239270028984962,
            Rate = 0d,
            Coefficient = -0.000506321202690646,
            Bias = 0d,
        };
        ReferenceTwo = new StateVector() {
            Kind = 0,
            Magnitude = 9.09382189687275e-14,
            Scale = 0d,
            Offset = 4.43986975744305e-05,
            Rate = 0.000150023091476106,
            Coefficient = 0d,
            Bias = 0d,
        };
        ResidualTwo = new StateVector() {
            Kind = 0,
            Magnitude = -0.00982279727540809,
            Scale = 0d,
            Offset = -0.00022453165948172,
            Rate = -1.44658611992352e-14,
            Coefficient = 0d,
            Bias = 0d,
        };
        SegmentTable model = new SegmentTable();
        model.Data = RegionKind.Usv;
        // Set by hand to match the ten rows of StateTableTwo, so it must change whenever the
        // number of rows changes.
        model.SegmentCount = 10;
        // CurrentIndex and FirstIndex are both 1 and SecondIndex is 3, all within the range 0 to 9
        // that ten rows allow.
        model.CurrentIndex = 1;
        model.FirstIndex = 1;
        model.SecondIndex = 3;
        // The model shares the StateTableTwo array itself rather than a separate array.
        model.Markers = StateTableTwo;
        // The marker pairing here differs from LowPressureRegionFiveTables. For example, MarkerOne
        // takes OffsetTwo here but an all-zero vector there, so slot assignments cannot be carried
        // between the two files by field name.
        model.MarkerSix = BasisTwo;
        model.MarkerOne = OffsetTwo;
        model.MarkerSeven = NullTwo;
        model.MarkerTwo = UnitTwo;
        model.MarkerEight = ScaleTwo;
        model.MarkerThree = CrossTwo;
        model.MarkerNine = ShiftTwo;
        model.MarkerFour = LinearTwo;
        model.MarkerTen = ReferenceTwo;
        model.MarkerFive = ResidualTwo;
        // As in the other class, the array holds exactly one model.
        RegionTwoModels = new SegmentTable[] { model };
    }
}
