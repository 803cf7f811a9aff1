/// <summary>
/// Builds a fixed set of lookup data once: an 18-entry StateVector array, two all-zero vectors,
/// eight small correction vectors, and a one-element SegmentTable array that ties them together.
/// The static constructor fills every field before any static member of the class can be read. The
/// single SegmentTable holds references to the same array and vectors, so HighTempPoints and the
/// table's Markers are one array object. Nothing here computes; callers read the data through
/// HighRegions or through the individual internal fields.
/// </summary>
internal static class RegionFiveTopPressureTables {
    /// <summary>
    /// Eighteen points in ascending Scale order. Scale, Offset, Rate and Coefficient each rise from
    /// one entry to the next.
    /// </summary>
    internal static StateVector[] HighTempPoints;

    /// <summary>
    /// ZeroPointA and ZeroPointB have every field set to zero. They become MarkerSix and MarkerOne
    /// of the table.
    /// </summary>
    internal static StateVector ZeroPointA;

    internal static StateVector ZeroPointB;

    /// <summary>
    /// CorrectionC through CorrectionJ carry small values only in Scale, Offset, Rate and
    /// Coefficient; Kind, Magnitude and Bias are zero in all eight.
    /// </summary>
    internal static StateVector CorrectionC;

    internal static StateVector CorrectionD;

    internal static StateVector CorrectionE;

    internal static StateVector CorrectionF;

    internal static StateVector CorrectionG;

    internal static StateVector CorrectionH;

    internal static StateVector CorrectionI;

    internal static StateVector CorrectionJ;

    /// <summary>
    /// Holds exactly one SegmentTable, the one assembled at the end of the static constructor.
    /// </summary>
    internal static SegmentTable[] HighRegions;

    /// <summary>
    /// Runs once, before the first access to any static member. The steps are ordered so that each
    /// field is assigned before the table reads it. Moving the table setup earlier would leave
    /// Markers null and the Marker fields at their unassigned default.
    /// </summary>
    static RegionFiveTopPressureTables() {
        StateVector[] points;
        SegmentTable table;
        // Scale steps evenly from 1073.15 to 2273.15 across the 18 entries. Each step is 1200 / 17
        // = 70.5882352941, so entry 1 is 1073.15 + 70.5882352941 = 1143.7382352941. Magnitude is
        // 50000000 in every entry.
        points = new StateVector[18];
        // The two end points, this one and points[17], use Kind 2 and Bias 1.2. All sixteen points
        // between them use Kind 5 and Bias -1.
        points[0] = new StateVector() {
            Kind = 2,
            Magnitude = 50000000,
            Scale = 1073.15,
            Offset = 3925960.40954925,
            Rate = 6522.64231228405,
            Coefficient = 0.00907413302906931,
            Bias = 1.2};
        points[1] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1143.73823529412,
            Offset = 4132635.90153978,
            Rate = 6709.12963295282,
            Coefficient = 0.00994670915435689,
            Bias = -1};
        points[2] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1214.32647058824,
            Offset = 4333830.2155204,
            Rate = 6879.84037769032,
            Coefficient = 0.0107753908336889,
            Bias = -1};
        points[3] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1284.91470588235,
            Offset = 4532272.19933067,
            Rate = 7038.69132310899,
            Coefficient = 0.0115715932956835,
            Bias = -1};
        points[4] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1355.50294117647,
            Offset = 4729519.54819594,
            Rate = 7188.13525747975,
            Coefficient = 0.0123433755386479,
            Bias = -1};
        points[5] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1426.09117647059,
            Offset = 4926524.8923378,
            Rate = 7329.8145957929,
            Coefficient = 0.0130962226026975,
            Bias = -1};
        points[6] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1496.67941176471,
            Offset = 5123883.28550286,
            Rate = 7464.88813122879,
            Coefficient = 0.0138340417490867,
            Bias = -1};
        points[7] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1567.26764705882,
            Offset = 5321968.69755523,
            Rate = 7594.20965555127,
            Coefficient = 0.0145597175116639,
            Bias = -1};
        points[8] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1637.85588235294,
            Offset = 5521013.60901716,
            Rate = 7718.43155930908,
            Coefficient = 0.0152754396874485,
            Bias = -1};
        points[9] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1708.44411764706,
            Offset = 5.72115786089372e+06,
            Rate = 7838.06811948546,
            Coefficient = 0.0159829076461477,
            Bias = -1};
        points[10] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1779.03235294118,
            Offset = 5922480.04336311,
            Rate = 7953.53592230501,
            Coefficient = 0.0166834635926252,
            Bias = -1};
        points[11] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1849.62058823529,
            Offset = 6125018.49529404,
            Rate = 8065.18067462958,
            Coefficient = 0.0173781829716398,
            Bias = -1};
        points[12] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1920.20882352941,
            Offset = 6328785.8519893,
            Rate = 8173.29556021666,
            Coefficient = 0.0180679378560966,
            Bias = -1};
        points[13] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 1990.79705882353,
            Offset = 6533779.42810332,
            Rate = 8278.13414623579,
            Coefficient = 0.0187534426310376,
            Bias = -1};
        points[14] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 2061.38529411765,
            Offset = 6739988.81767572,
            Rate = 8379.9196638491,
            Coefficient = 0.0194352876791892,
            Bias = -1};
        points[15] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 2131.97352941176,
            Offset = 6947401.57743157,
            Rate = 8478.851809834,
            Coefficient = 0.0201139646976167,
            Bias = -1};
        points[16] = new StateVector() {
            Kind = 5,
            Magnitude = 50000000,
            Scale = 2202.56176470588,
            Offset = 7156007.55460207,
            Rate = 8575.11181349747,
            Coefficient = 0.020789886032484,
            Bias = -1};
        // This last entry closes the evenly spaced Scale run at 2273.15. It shares Kind 2 and Bias
        // 1.2 with points[0].
        points[17] = new StateVector() {
            Kind = 2,
            Magnitude = 50000000,
            Scale = 2273.15,
            Offset = 7365802.23401565,
            Rate = 8668.86626515753,
            Coefficient = 0.0214633996483061,
            Bias = 1.2};
        // The field is set only after all 18 slots are filled, so every element is populated when
        // the table below reads it.
        HighTempPoints = points;
        ZeroPointA = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0,
            Coefficient = 0,
            Bias = 0};
        ZeroPointB = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0,
            Coefficient = 0,
            Bias = 0};
        // Rate is the only one of the four value fields that is zero in more than one correction
        // vector (D and G).
        CorrectionC = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0.000239274179279737,
            Rate = 0.000352682342124658,
            Coefficient = 0.000648852386489673,
            Bias = 0};
        CorrectionD = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = -2.60902674567214e-05,
            Rate = 0,
            Coefficient = -0.000125038775334585,
            Bias = 0};
        CorrectionE = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0.0000305481981549538,
            Offset = 0,
            Rate = 0.000221713840461659,
            Coefficient = 0.000267947960029156,
            Bias = 0};
        CorrectionF = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -0.000297133216396004,
            Offset = 0,
            Rate = -1.16093152787089e-06,
            Coefficient = -0.000153406163476905,
            Bias = 0};
        CorrectionG = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 5.67345152460739e-16,
            Offset = 0.0000230842439303635,
            Rate = 0,
            Coefficient = 8.12996362627883e-16,
            Bias = 0};
        CorrectionH = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -0.000796738336814496,
            Offset = -0.000403333688913111,
            Rate = 0,
            Coefficient = -0.000503751604681021,
            Bias = 0};
        CorrectionI = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0.0000827276337397646,
            Offset = 0.0000905487740923458,
            Rate = 0.000154353910457705,
            Coefficient = 0,
            Bias = 0};
        CorrectionJ = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -0.000450115939453529,
            Offset = -0.000159164420749051,
            Rate = -1.33519035088288e-16,
            Coefficient = 0,
            Bias = 0};
        // One table covers all the data; HighRegions will hold this single-element array.
        SegmentTable[] regions;
        regions = new SegmentTable[1];
        table = new SegmentTable();
        table.Data = RegionKind.Hdplt;
        // SegmentCount equals the length of HighTempPoints, so keep the two in step when adding or
        // removing points.
        table.SegmentCount = 18;
        // CurrentIndex and FirstIndex both start at 5 and SecondIndex at 0; here they are only
        // stored values.
        table.CurrentIndex = 5;
        table.FirstIndex = 5;
        table.SecondIndex = 0;
        // Stores the same array object as HighTempPoints, not a copy. An element written through
        // either reference is seen through both.
        table.Markers = HighTempPoints;
        table.MarkerSix = ZeroPointA;
        table.MarkerOne = ZeroPointB;
        table.MarkerSeven = CorrectionC;
        table.MarkerTwo = CorrectionD;
        table.MarkerEight = CorrectionE;
        table.MarkerThree = CorrectionF;
        table.MarkerNine = CorrectionG;
        table.MarkerFour = CorrectionH;
        table.MarkerTen = CorrectionI;
        table.MarkerFive = CorrectionJ;
        // The table, now fully populated, goes into the only slot of the array.
        regions[0] = table;
        // HighRegions bundles everything built above, and its one element shares references with
        // the other static fields.
        HighRegions = regions;
    }
}
