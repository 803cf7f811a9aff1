/// <summary>
/// Static reference tables for the compressed-liquid range, split into two regions: a fine 10-point
/// low segment and a coarser 30-point mid segment, each with its own zero points and correction
/// terms.
/// </summary>
internal static class HighPressureLiquidTables {
    /// <summary>
    /// Ten points with Scale running from 273.15 to 275 in equal steps of (275 - 273.15) / 9 =
    /// 0.20556; all share Magnitude 100000000, Kind 1 and Bias -1.
    /// </summary>
    internal static StateVector[] LowTempPoints;

    /// <summary>
    /// Thirty points with Scale running from 275 to 623.15 in equal steps of (623.15 - 275) / 29 =
    /// 12.0052.
    /// </summary>
    internal static StateVector[] MidTempPoints;

    /// <summary>
    /// Zero vector placed in the low table's MarkerSix slot; in this class it is set only by the
    /// static constructor.
    /// </summary>
    internal static StateVector ZeroPointN;

    /// <summary>
    /// Zero vector for the mid table's MarkerSix slot. It holds the same zero values as ZeroPointN
    /// but is built by its own initializer.
    /// </summary>
    internal static StateVector ZeroPointO;

    /// <summary>
    /// Zero vector for the low table's MarkerOne slot.
    /// </summary>
    internal static StateVector ZeroPointP;

    /// <summary>
    /// Zero vector for the mid table's MarkerOne slot.
    /// </summary>
    internal static StateVector ZeroPointQ;

    /// <summary>
    /// Fills the low table's MarkerSeven slot. Only its Rate component is nonzero.
    /// </summary>
    internal static StateVector CorrectionR;

    /// <summary>
    /// Fills the mid table's MarkerSeven slot. As with CorrectionR, only Rate is set: 0.00855 here
    /// against 0.00645 in the low partner.
    /// </summary>
    internal static StateVector CorrectionS;

    /// <summary>
    /// Fills the low table's MarkerTwo slot.
    /// </summary>
    internal static StateVector CorrectionT;

    /// <summary>
    /// Fills the mid table's MarkerTwo slot.
    /// </summary>
    internal static StateVector CorrectionU;

    /// <summary>
    /// Fills the low table's MarkerEight slot.
    /// </summary>
    internal static StateVector CorrectionV;

    /// <summary>
    /// Fills the mid table's MarkerEight slot.
    /// </summary>
    internal static StateVector CorrectionW;

    /// <summary>
    /// Fills the low table's MarkerThree slot.
    /// </summary>
    internal static StateVector CorrectionX;

    /// <summary>
    /// Fills the mid table's MarkerThree slot.
    /// </summary>
    internal static StateVector CorrectionY;

    /// <summary>
    /// Fills the low table's MarkerNine slot.
    /// </summary>
    internal static StateVector CorrectionZ;

    /// <summary>
    /// Fills the mid table's MarkerNine slot.
    /// </summary>
    internal static StateVector CorrectionAa;

    /// <summary>
    /// Fills the low table's MarkerFour slot.
    /// </summary>
    internal static StateVector CorrectionAb;

    /// <summary>
    /// Fills the mid table's MarkerFour slot.
    /// </summary>
    internal static StateVector CorrectionAc;

    /// <summary>
    /// Fills the low table's MarkerTen slot.
    /// </summary>
    internal static StateVector CorrectionAd;

    /// <summary>
    /// Fills the mid table's MarkerTen slot.
    /// </summary>
    internal static StateVector CorrectionAe;

    /// <summary>
    /// Fills the low table's MarkerFive slot.
    /// </summary>
    internal static StateVector CorrectionAf;

    /// <summary>
    /// Fills the mid table's MarkerFive slot.
    /// </summary>
    internal static StateVector CorrectionAg;

    /// <summary>
    /// Holds exactly two tables once the static constructor has run, so only indices 0 and 1 are
    /// valid. Any other index throws IndexOutOfRangeException.
    /// </summary>
    internal static SegmentTable[] LowRegions;

    /// <summary>
    /// Runs once, before first use. LowTempPoints and MidTempPoints are each fully filled before
    /// they are published, and LowRegions is set last.
    /// </summary>
    static HighPressureLiquidTables() {
        StateVector[] points;
        // Each table is created, filled in full and only then stored in its regions slot: lowTable
        // in slot 0 and midTable in slot 1.
        SegmentTable lowTable;
        SegmentTable midTable;
        // The local points variable is reused for the second array, so LowTempPoints has to be
        // stored before it is reassigned.
        points = new StateVector[10];
        // Offset climbs by about 803 per low step, for example 96188.909 - 95385.969 = 802.94.
        // Rate climbs by about 2.94 per step, for example -5.644 - (-8.582) = 2.938.
        points[0] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 273.15,
            Offset = 95385.968659767,
            Rate = -8.58228709262084,
            Coefficient = 0.000956686939148834,
            Bias = -1};
        // Scale here is 273.15 + 0.205556 = 273.355556, the first equal step. Each later Scale
        // adds the same increment, rounded to about fifteen significant digits.
        points[1] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 273.355555555556,
            Offset = 96188.9086753708,
            Rate = -5.64383557136488,
            Coefficient = 0.00095672879439842,
            Bias = -1};
        points[2] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 273.561111111111,
            Offset = 96992.0537529842,
            Rate = -2.70684296682477,
            Coefficient = 0.000956770914460407,
            Bias = -1};
        // Rate changes sign between points 2 and 3, going from -2.7068 to 0.2287; code reading
        // these values must not assume Rate is positive.
        points[3] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 273.766666666667,
            Offset = 97795.4018432309,
            Rate = 0.228685423986508,
            Coefficient = 0.000956813298390662,
            Bias = -1};
        points[4] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 273.972222222222,
            Offset = 98598.9509182601,
            Rate = 3.16274439458118,
            Coefficient = 0.000956855945255489,
            Bias = -1};
        // Coefficient rises by about 0.000000043 per step across the low points, from 0.0009566869
        // at index 0 to 0.0009570731 at index 9.
        points[5] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 274.177777777778,
            Offset = 99402.698971534,
            Rate = 6.09532882794809,
            Coefficient = 0.000956898854131455,
            Bias = -1};
        points[6] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 274.383333333333,
            Offset = 100206.644017622,
            Rate = 9.02643369554267,
            Coefficient = 0.000956942024105244,
            Bias = -1};
        points[7] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 274.588888888889,
            Offset = 101010.784091999,
            Rate = 11.9560540562672,
            Coefficient = 0.000956985454273502,
            Bias = -1};
        points[8] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 274.794444444445,
            Offset = 101815.117250838,
            Rate = 14.8841850554825,
            Coefficient = 0.000957029143742685,
            Bias = -1};
        // This last low point has Scale 275, and every value in it matches MidTempPoints[0]
        // exactly, so the two regions meet at a shared boundary point. Editing one copy without
        // the other leaves a gap or jump at 275.
        points[9] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 275,
            Offset = 102619.641570814,
            Rate = 17.8108219240062,
            Coefficient = 0.000957073091628913,
            Bias = -1};
        // From here LowTempPoints holds ten entries in strictly ascending Scale, from 273.15 at
        // index 0 to 275 at index 9.
        LowTempPoints = points;
        // A new array is allocated here rather than reusing the old one, so LowTempPoints keeps
        // its own ten entries.
        points = new StateVector[30];
        // An exact copy of LowTempPoints[9]; it has to stay identical for the two regions to join
        // cleanly.
        points[0] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 275,
            Offset = 102619.641570814,
            Rate = 17.8108219240062,
            Coefficient = 0.000957073091628913,
            Bias = -1};
        // The first mid step raises Rate from 17.81 to 186.02, a rise of 168.2. Scale advances
        // 12.005 per step here instead of the low table's 0.2056.
        points[1] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 287.005172413793,
            Offset = 149880.906455791,
            Rate = 186.018227608404,
            Coefficient = 0.000960061557707096,
            Bias = -1};
        points[2] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 299.010344827586,
            Offset = 197518.999687121,
            Rate = 348.620716894175,
            Coefficient = 0.0009638013376847,
            Bias = -1};
        points[3] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 311.015517241379,
            Offset = 245383.355018264,
            Rate = 505.564715066979,
            Coefficient = 0.000968210867332606,
            Bias = -1};
        points[4] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 323.020689655172,
            Offset = 293398.776135456,
            Rate = 657.041096224682,
            Coefficient = 0.00097323654861287,
            Bias = -1};
        points[5] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 335.025862068966,
            Offset = 341530.16627494,
            Rate = 803.342016760568,
            Coefficient = 0.000978841601393164,
            Bias = -1};
        points[6] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 347.031034482759,
            Offset = 389763.124424353,
            Rate = 944.789605629218,
            Coefficient = 0.000985000838862234,
            Bias = -1};
        points[7] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 359.036206896552,
            Offset = 438093.629038601,
            Rate = 1081.70258996724,
            Coefficient = 0.000991697866958679,
            Bias = -1};
        // Offset grows faster along the mid points. The first step adds about 47261 (149880.91 -
        // 102619.64), and the last adds about 54975 (1553922.50 - 1498947.84).
        points[8] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 371.041379310345,
            Offset = 486522.837391299,
            Rate = 1214.38245879231,
            Coefficient = 0.000998923398476722,
            Bias = -1};
        points[9] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 383.046551724138,
            Offset = 535054.701310126,
            Rate = 1343.10931768351,
            Coefficient = 0.00100667415495185,
            Bias = -1};
        points[10] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 395.051724137931,
            Offset = 583695.081876857,
            Rate = 1468.14224531273,
            Coefficient = 0.00101495212458501,
            Bias = -1};
        points[11] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 407.056896551724,
            Offset = 632451.617585202,
            Rate = 1589.72147990797,
            Coefficient = 0.00102376406369179,
            Bias = -1};
        points[12] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 419.062068965517,
            Offset = 681333.931628767,
            Rate = 1708.07111114466,
            Coefficient = 0.00103312118183322,
            Bias = -1};
        points[13] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 431.06724137931,
            Offset = 730353.954363081,
            Rate = 1823.40166376371,
            Coefficient = 0.00104303897687494,
            Bias = -1};
        points[14] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 443.072413793103,
            Offset = 779526.245138717,
            Rate = 1935.91232522926,
            Coefficient = 0.00105353720101143,
            Bias = -1};
        points[15] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 455.077586206897,
            Offset = 828868.257911221,
            Rate = 2045.79275045698,
            Coefficient = 0.00106463994843265,
            Bias = -1};
        points[16] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 467.08275862069,
            Offset = 878400.527324834,
            Rate = 2153.22445903377,
            Coefficient = 0.00107637586243366,
            Bias = -1};
        points[17] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 479.087931034483,
            Offset = 928146.768001332,
            Rate = 2258.38187157917,
            Coefficient = 0.00108877846554775,
            Bias = -1};
        points[18] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 491.093103448276,
            Offset = 978133.886253655,
            Rate = 2361.43303722935,
            Coefficient = 0.00110188662121678,
            Bias = -1};
        points[19] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 503.098275862069,
            Offset = 1028391.90411827,
            Rate = 2462.54009681048,
            Coefficient = 0.00111574513967116,
            Bias = -1};
        points[20] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 515.103448275862,
            Offset = 1078953.79232358,
            Rate = 2561.85951248485,
            Coefficient = 0.00113040554375067,
            Bias = -1};
        // From this point Offset is written in exponent form. 1.12985520215779e+06 is the same
        // double as 1129855.20215779, so the notation does not change any value.
        points[21] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 527.108620689655,
            Offset = 1.12985520215779e+06,
            Rate = 2659.54207692696,
            Coefficient = 0.00114592701150163,
            Bias = -1};
        points[22] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 539.113793103448,
            Offset = 1.18113407566847e+06,
            Rate = 2755.73269328329,
            Coefficient = 0.00116237750985331,
            Bias = -1};
        points[23] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 551.118965517241,
            Offset = 1.23283009756292e+06,
            Rate = 2850.56988906546,
            Coefficient = 0.00117983512446575,
            Bias = -1};
        points[24] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 563.124137931034,
            Offset = 1.28498392736985e+06,
            Rate = 2944.18498818001,
            Coefficient = 0.00119838956963856,
            Bias = -1};
        points[25] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 575.129310344827,
            Offset = 1.33763611125941e+06,
            Rate = 3036.7008077189,
            Coefficient = 0.0012181438198519,
            Bias = -1};
        points[26] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 587.13448275862,
            Offset = 1.39082550987173e+06,
            Rate = 3128.22965700175,
            Coefficient = 0.00123921572554739,
            Bias = -1};
        points[27] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 599.139655172413,
            Offset = 1.4445869754741e+06,
            Rate = 3218.87027429589,
            Coefficient = 0.00126173933383651,
            Bias = -1};
        // Rate rises through all thirty mid points, but by less per step near the top: 3308.70 -
        // 3218.87 = 89.83 here, against 168.2 for the first step.
        points[28] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 611.144827586206,
            Offset = 1.49894784147827e+06,
            Rate = 3308.70310605275,
            Coefficient = 0.00128586538544026,
            Bias = -1};
        // Upper end of the liquid range, Scale 623.15; Coefficient rises steadily from 0.000957 at
        // 275 to 0.001312 here.
        points[29] = new StateVector() {
            Kind = 1,
            Magnitude = 100000000,
            Scale = 623.15,
            Offset = 1.5539225033716e+06,
            Rate = 3397.78295470189,
            Coefficient = 0.00131176002700414,
            Bias = -1};
        // MidTempPoints now holds thirty entries in strictly ascending Scale, from 275 to 623.15.
        // The two arrays together give 39 distinct Scale values, because index 0 repeats
        // LowTempPoints[9].
        MidTempPoints = points;
        // Four distinct all-zero instances, N and O for MarkerSix and P and Q for MarkerOne; each
        // table gets its own so that neither shares an object with the other.
        ZeroPointN = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0,
            Coefficient = 0,
            Bias = 0};
        // Every component, Kind included, is zero. The point vectors, by contrast, all carry Kind
        // 1.
        ZeroPointO = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0,
            Coefficient = 0,
            Bias = 0};
        // Same all-zero content as ZeroPointN and ZeroPointO, set up for the low table's MarkerOne
        // slot.
        ZeroPointP = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0,
            Coefficient = 0,
            Bias = 0};
        ZeroPointQ = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0,
            Coefficient = 0,
            Bias = 0};
        // The correction terms alternate between the two tables: R, T, V, X, Z, Ab, Ad and Af go
        // to the low table, while S, U, W, Y, Aa, Ac, Ae and Ag go to the mid table. Their
        // declaration order is therefore not the order of either table.
        CorrectionR = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0.00645432096309678,
            Coefficient = 0,
            Bias = 0};
        // S pairs with R in the MarkerSeven slot. In both vectors Scale, Offset and Coefficient
        // stay zero.
        CorrectionS = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = 0.00855316925779406,
            Coefficient = 0,
            Bias = 0};
        // Unlike R, T sets Offset, Rate and Coefficient. Its mid partner U leaves Rate at zero and
        // sets only Offset and Coefficient.
        CorrectionT = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = -2.71624209462003e-07,
            Rate = -9.59535911919818e-14,
            Coefficient = -3.50048052444205e-08,
            Bias = 0};
        CorrectionU = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = -0.000497124167351183,
            Rate = 0,
            Coefficient = -0.000180375230099129,
            Bias = 0};
        // V and its mid partner W both set Scale and Rate. W also carries a tiny Coefficient of
        // about 2.26e-16.
        CorrectionV = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 2.43748713884536e-08,
            Offset = 0,
            Rate = 0.00969496587654644,
            Coefficient = 0,
            Bias = 0};
        CorrectionW = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0.0000557980612120191,
            Offset = 0,
            Rate = 0.0114749071039866,
            Coefficient = 2.26199525569709e-16,
            Bias = 0};
        // Like every correction vector here, X keeps Kind, Magnitude and Bias at zero. It sets
        // only some of Scale, Offset, Rate and Coefficient.
        CorrectionX = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0,
            Offset = 0,
            Rate = -1.19939680675555e-11,
            Coefficient = -3.3587271748166e-08,
            Bias = 0};
        // Y pairs with X in the MarkerThree slot. Only Y sets Scale, while X leaves Scale at zero.
        CorrectionY = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -9.60031217022284e-16,
            Offset = 0,
            Rate = -9.58969010811347e-14,
            Coefficient = -0.000152207031314041,
            Bias = 0};
        // Components around 1e-15 here and in Aa, Af and Ag are near the limit of double precision
        // for values of order 1; they still go in unchanged.
        CorrectionZ = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 8.38843585283079e-16,
            Offset = 5.71092807982953e-15,
            Rate = 0,
            Coefficient = 1.14457116857125e-16,
            Bias = 0};
        // The Coefficient of Aa, 2.26199525569709e-16, is exactly the value that CorrectionW
        // carries in Coefficient.
        CorrectionAa = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 6.26311124175448e-16,
            Offset = 1.34194458959872e-15,
            Rate = 0,
            Coefficient = 2.26199525569709e-16,
            Bias = 0};
        // The components of Ab lie near 1e-8 to 1e-7, while those of its mid partner Ac lie near
        // 1e-4 to 1e-3. For Offset the ratio is 0.00203607 / 0.000000796057, about 2558.
        CorrectionAb = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -4.82672213632209e-08,
            Offset = -7.96057176581484e-07,
            Rate = 0,
            Coefficient = -3.7741678680267e-08,
            Bias = 0};
        CorrectionAc = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -0.000181193069601986,
            Offset = -0.00203606831947333,
            Rate = 0,
            Coefficient = -0.000201163427997767,
            Bias = 0};
        // Ad and Ae have close Rate values, 0.08642 and 0.08769. Their Scale and Offset, however,
        // differ by about three orders of magnitude.
        CorrectionAd = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0.000000601915685173703,
            Offset = 0.00000643589358696884,
            Rate = 0.0864228143400069,
            Coefficient = 0,
            Bias = 0};
        CorrectionAe = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = 0.00145623480666679,
            Offset = 0.0125461412114572,
            Rate = 0.0876857340257473,
            Coefficient = 0,
            Bias = 0};
        // Every nonzero component of Af and its mid partner Ag is at most about 1.6e-11 in
        // magnitude. Coefficient stays zero in both.
        CorrectionAf = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -2.09553554676972e-15,
            Offset = -2.62350504432744e-14,
            Rate = -1.62937179110556e-11,
            Coefficient = 0,
            Bias = 0};
        CorrectionAg = new StateVector() {
            Kind = 0,
            Magnitude = 0,
            Scale = -3.80071619882235e-15,
            Offset = -2.70647675209787e-14,
            Rate = -7.20664198309618e-14,
            Coefficient = 0,
            Bias = 0};
        // Local array that is filled slot by slot and handed to LowRegions only after both tables
        // are in place.
        SegmentTable[] regions;
        // Two regions: index 0 covers 273.15 to 275 and index 1 covers 275 to 623.15. The index
        // order matches rising temperature.
        regions = new SegmentTable[2];
        lowTable = new SegmentTable();
        // Both tables get the same RegionKind, so Data does not tell them apart. Their position in
        // LowRegions does.
        lowTable.Data = RegionKind.Hhplt;
        // Must equal LowTempPoints.Length (10); the two are never checked against each other.
        lowTable.SegmentCount = 10;
        // CurrentIndex starts equal to FirstIndex (1) in both liquid tables.
        lowTable.CurrentIndex = 1;
        // CurrentIndex, FirstIndex and SecondIndex hold the same values in both tables. The two
        // tables therefore differ only in SegmentCount, Markers and the slot vectors.
        lowTable.FirstIndex = 1;
        lowTable.SecondIndex = 0;
        // Arrays are reference types, so lowTable.Markers and LowTempPoints name one array. An
        // element replaced through either is seen through the other, but reassigning the
        // LowTempPoints field later would leave the table unchanged.
        lowTable.Markers = LowTempPoints;
        // The slot wiring follows the same pattern as the high-temperature table, using the low
        // set of vectors.
        lowTable.MarkerSix = ZeroPointN;
        // MarkerOne gets a zero vector here, as MarkerSix does. The correction terms therefore
        // fill only MarkerTwo to MarkerFive and MarkerSeven to MarkerTen.
        lowTable.MarkerOne = ZeroPointP;
        lowTable.MarkerSeven = CorrectionR;
        lowTable.MarkerTwo = CorrectionT;
        lowTable.MarkerEight = CorrectionV;
        lowTable.MarkerThree = CorrectionX;
        lowTable.MarkerNine = CorrectionZ;
        lowTable.MarkerFour = CorrectionAb;
        lowTable.MarkerTen = CorrectionAd;
        lowTable.MarkerFive = CorrectionAf;
        // lowTable takes index 0, the region whose Scale runs from 273.15 to 275.
        regions[0] = lowTable;
        midTable = new SegmentTable();
        midTable.Data = RegionKind.Hhplt;
        // Must equal MidTempPoints.Length (30).
        midTable.SegmentCount = 30;
        midTable.CurrentIndex = 1;
        midTable.FirstIndex = 1;
        midTable.SecondIndex = 0;
        // Shares the MidTempPoints array in the same way that lowTable shares LowTempPoints.
        midTable.Markers = MidTempPoints;
        // Uses the second zero-point pair and the second correction set, so this table shares no
        // vector instances with lowTable.
        midTable.MarkerSix = ZeroPointO;
        midTable.MarkerOne = ZeroPointQ;
        // The mid slots take the S to Ag terms in the same slot order that lowTable uses for R to
        // Af. Each letter comes one step after its low partner.
        midTable.MarkerSeven = CorrectionS;
        midTable.MarkerTwo = CorrectionU;
        midTable.MarkerEight = CorrectionW;
        midTable.MarkerThree = CorrectionY;
        midTable.MarkerNine = CorrectionAa;
        midTable.MarkerFour = CorrectionAc;
        midTable.MarkerTen = CorrectionAe;
        midTable.MarkerFive = CorrectionAg;
        // midTable takes index 1, the region whose Scale runs from 275 to 623.15.
        regions[1] = midTable;
        // Published last, after both tables are complete.
        LowRegions = regions;
    }
}
