/// <summary>
/// Builds, once, two tables of sampled states and the coefficient vectors that go with them, then
/// bundles each table with its own vectors into one entry of Segments. Within each sample array,
/// pressure and temperature rise at every row. The first array spans a wide range in coarse steps,
/// and the second continues from the first's last row in finer steps. All values are StateVector
/// objects, so Segments and the named fields refer to the same objects rather than to copies, and
/// editing an element through either path changes both.
/// </summary>
internal static class SaturatedLiquidNearCriticalTables {
    /// <summary>
    /// Thirty states also held as Segments[0].Markers; reassigning this field later leaves Segments
    /// pointing at the old array.
    /// </summary>
    internal static StateVector[] PrimarySamples;
    /// <summary>
    /// Six states also held as Segments[1].Markers; its first element repeats the last element of
    /// PrimarySamples.
    /// </summary>
    internal static StateVector[] SecondarySamples;
    /// <summary>
    /// Reference vectors set only Offset, Rate and Coefficient and leave Magnitude and Scale at
    /// zero; A, C, E and G go to the first segment and B, D, F and H to the second.
    /// </summary>
    internal static StateVector ReferenceStateA;
    internal static StateVector ReferenceStateB;
    internal static StateVector ReferenceStateC;
    internal static StateVector ReferenceStateD;
    internal static StateVector ReferenceStateE;
    internal static StateVector ReferenceStateF;
    internal static StateVector ReferenceStateG;
    internal static StateVector ReferenceStateH;
    /// <summary>
    /// Correction vectors set Magnitude and Coefficient plus one more slot: A to D use Rate with
    /// Offset zero, and E to H use Offset with Rate zero. The segments split them the same way as
    /// the reference vectors: A, C, E and G to the first, B, D, F and H to the second.
    /// </summary>
    internal static StateVector CorrectionA;
    internal static StateVector CorrectionB;
    internal static StateVector CorrectionC;
    internal static StateVector CorrectionD;
    internal static StateVector CorrectionE;
    internal static StateVector CorrectionF;
    internal static StateVector CorrectionG;
    internal static StateVector CorrectionH;
    /// <summary>
    /// Residual vectors set Magnitude, Offset and Rate and leave Coefficient at zero; A and C serve
    /// the first segment, B and D the second.
    /// </summary>
    internal static StateVector ResidualA;
    internal static StateVector ResidualB;
    internal static StateVector ResidualC;
    internal static StateVector ResidualD;
    /// <summary>
    /// Two entries, one per sample array, built last in the static constructor.
    /// </summary>
    internal static SegmentTable[] Segments;

    /// <summary>
    /// Fills the slots in the order the SteamState constructor of StateVector uses: region code
    /// into Kind, pressure into Magnitude, temperature into Scale, enthalpy into Offset, entropy
    /// into Rate, specific volume into Coefficient and quality into Bias. Index and Group are left
    /// at zero.
    /// </summary>
    private static StateVector Point(int kind, double magnitude, double scale, double offset, double rate, double coefficient, double bias) {
        return new StateVector() { Kind = kind, Magnitude = magnitude, Scale = scale, Offset = offset, Rate = rate, Coefficient = coefficient, Bias = bias };
    }

    /// <summary>
    /// Runs once, before the first use of any static member. Assignment order matters: Segments
    /// copies references out of every other field, so building it above them would store nulls in
    /// its markers.
    /// </summary>
    static SaturatedLiquidNearCriticalTables() {
        // Each of the thirty rows has kind 4 and zero quality. Temperature steps by about 0.808
        // per row: (646.595551403149 - 623.15) / 29 = 23.445551 / 29 ≈ 0.8085, while pressure
        // grows by roughly 0.16 to 0.21 million per row.
        PrimarySamples = new StateVector[] {
            Point(4, 1.65292e+07, 623.15, 1.67085787871885e+06, 3778.28069482193, 0.00174006950940657, 0),
            Point(4, 1.66938812477026e+07, 623.95877116702, 1.67755028051598e+06, 3788.54827794699, 0.00175010538552773, 0),
            Point(4, 1.68599685390496e+07, 624.767329323601, 1.68430453737005e+06, 3798.90124072886, 0.00176041988788544, 0),
            Point(4, 1.70274397155573e+07, 625.575760029906, 1.69115712957383e+06, 3809.39067551309, 0.00177109391086083, 0),
            Point(4, 1.71963087276844e+07, 626.384126797262, 1.69811393042769e+06, 3820.02545377874, 0.00178215226314597, 0),
            Point(4, 1.73665899106048e+07, 627.192483314628, 1.70518141981143e+06, 3830.81540687358, 0.00179362267914808, 0),
            Point(4, 1.75382980104078e+07, 628.000868706702, 1.71236672667482e+06, 3841.77137690676, 0.00180553616419418, 0),
            Point(4, 1.77114482140061e+07, 628.809304942434, 1.71967770455094e+06, 3852.90532053, 0.00181792744450003, 0),
            Point(4, 1.78860561836358e+07, 629.617796619324, 1.72712305005014e+06, 3864.2304810809, 0.00183083555913727, 0),
            Point(4, 1.80621380971057e+07, 630.426333091272, 1.73471247416442e+06, 3875.7616442108, 0.00184430463798851, 0),
            Point(4, 1.82397106953458e+07, 631.234892633123, 1.74245693616648e+06, 3887.51549189057, 0.00185838491811447, 0),
            Point(4, 1.84187913393369e+07, 632.043448067585, 1.75036895025904e+06, 3899.51107012008, 0.00187313406226087, 0),
            Point(4, 1.85993980792703e+07, 632.851973052754, 1.75846297652244e+06, 3911.77038768423, 0.00188861885950018, 0),
            Point(4, 1.87815497398827e+07, 633.660448077208, 1.76675591102454e+06, 3924.31916831638, 0.00190491741272938, 0),
            Point(4, 1.89652660275213e+07, 634.468865168048, 1.77526769655093e+06, 3937.18778874436, 0.00192212195661759, 0),
            Point(4, 1.91505676668812e+07, 635.27723040925, 1.7840220873025e+06, 3950.41245343207, 0.00194034251190084, 0),
            Point(4, 1.93374765789748e+07, 636.085563604501, 1.79304762126911e+06, 3964.03668829592, 0.00195971168317496, 0),
            Point(4, 1.95260161175032e+07, 636.893894799072, 1.80237888816697e+06, 3978.11328849858, 0.00198039107448072, 0),
            Point(4, 1.97162113896631e+07, 637.702257888983, 1.8120582383423e+06, 3992.70694426632, 0.00200258007875282, 0),
            Point(4, 1.99080897018213e+07, 638.510682175557, 1.82213817677293e+06, 4007.89792104945, 0.00202652828569431, 0),
            Point(4, 2.01016811945407e+07, 639.319183440244, 1.83268486129641e+06, 4023.78744021917, 0.00205255362969806, 0),
            Point(4, 2.02970197728968e+07, 640.127756856834, 1.84378344770531e+06, 4040.50590511625, 0.00208107004268203, 0),
            Point(4, 2.04941445121477e+07, 640.936374688601, 1.8555466543755e+06, 4058.22608801942, 0.00211263161844067, 0),
            Point(4, 2.06931018568954e+07, 641.744991946229, 1.86812922781269e+06, 4077.18540998676, 0.00214800710916916, 0),
            Point(4, 2.0893949201827e+07, 642.553562419111, 1.88175393925738e+06, 4097.72598941753, 0.00218831408860818, 0),
            Point(4, 2.10967610003731e+07, 643.362064491595, 1.89676211866706e+06, 4120.37250465892, 0.00223528127516871, 0),
            Point(4, 2.13016397825171e+07, 644.170527830746, 1.91372292631665e+06, 4146.0005954221, 0.00229182094891209, 0),
            Point(4, 2.15087374275038e+07, 644.979028900904, 1.93370950535061e+06, 4176.2625901359, 0.00236349246318482, 0),
            Point(4, 2.17182999193134e+07, 645.787553239337, 1.95919903728456e+06, 4214.97578433503, 0.00246333866342374, 0),
            Point(4, 2.19307727243153e+07, 646.595551403149, 1.99904780102575e+06, 4275.80202212575, 0.00263910555960591, 0)
        };
        // Rows step by about 0.1 in temperature: (647.096 - 646.595551403149) / 5 ≈ 0.1001, about
        // eight times finer than the primary table. The first row copies the last primary row, so
        // both tables hold that boundary state. The last row is unlike every other sample: kind 3
        // instead of 4 and a quality slot of 1.3 instead of 0, and it holds the highest pressure
        // and temperature of both tables.
        SecondarySamples = new StateVector[] {
            Point(4, 2.19307727243153e+07, 646.595551403149, 1.99904780102575e+06, 4275.80202212575, 0.00263910555960591, 0),
            Point(4, 2.19572923016269e+07, 646.695450220443, 2.00663737304472e+06, 4287.42921423527, 0.00267525114662965, 0),
            Point(4, 2.19838717690172e+07, 646.795410892636, 2.01564680781721e+06, 4301.24785730236, 0.0027192098502408, 0),
            Point(4, 2.20105139925506e+07, 646.895548040274, 2.0269773532809e+06, 4318.64969761323, 0.00277604904629825, 0),
            Point(4, 2.20372221923981e+07, 646.996084105352, 2.0430269880608e+06, 4343.33758891194, 0.00285935433796726, 0),
            Point(3, 2.2064e+07, 647.096, 2.08754684511715e+06, 4412.02148223635, 0.0031055900621118, 1.3)
        };
        // Pairs A and E, B and F, C and G, and D and H carry close values, and B and F share
        // exactly the same Rate.
        ReferenceStateA = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = 1.94222622598868e-05, Rate = 1.19558027089501e-05, Coefficient = 3.42739837851445e-05, Bias = 0};
        ReferenceStateB = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = 0.000434528668788728, Rate = 0.000317738663580488, Coefficient = 0.00163765962807153, Bias = 0};
        ReferenceStateC = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = -0.00156924623649745, Rate = -0.00112836874902653, Coefficient = -0.00653260526310902, Bias = 0};
        ReferenceStateD = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = -0.0056033794837279, Rate = -0.00409237959297139, Coefficient = -0.0220421990064887, Bias = 0};
        ReferenceStateE = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = 1.84079450590656e-05, Rate = 1.12668237858339e-05, Coefficient = 3.28288490933738e-05, Bias = 0};
        ReferenceStateF = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = 0.000434528284027127, Rate = 0.000317738663580488, Coefficient = 0.00163766789727858, Bias = 0};
        ReferenceStateG = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = -0.00161342044622536, Rate = -0.00115981245831003, Coefficient = -0.00668276973939949, Bias = 0};
        ReferenceStateH = new StateVector(){Kind = 0, Magnitude = 0, Scale = 0, Offset = -0.00560411271198593, Rate = -0.00409291379404157, Coefficient = -0.0220449638316337, Bias = 0};
        // The Coefficient slots of CorrectionB and CorrectionF are near 1e-14, tiny beside their
        // other slots.
        CorrectionA = new StateVector(){Kind = 0, Magnitude = 0.000759809038549756, Scale = 0, Offset = 0, Rate = 4.71822673275394e-07, Coefficient = 6.6035888389538e-06, Bias = 0};
        CorrectionB = new StateVector(){Kind = 0, Magnitude = 0.000317183299524328, Scale = 0, Offset = 0, Rate = 1.82778567823174e-07, Coefficient = 7.96575609295342e-15, Bias = 0};
        CorrectionC = new StateVector(){Kind = 0, Magnitude = -4.86708177257802e-05, Scale = 0, Offset = 0, Rate = -1.12949932765493e-05, Coefficient = -0.00118607353659758, Bias = 0};
        CorrectionD = new StateVector(){Kind = 0, Magnitude = -1.31954845444862e-05, Scale = 0, Offset = 0, Rate = -8.99212337435445e-06, Coefficient = -0.000880127398562329, Bias = 0};
        CorrectionE = new StateVector(){Kind = 0, Magnitude = 0.000767501786250629, Scale = 0, Offset = 1.58736638049805e-05, Rate = 0, Coefficient = 9.1977235566359e-06, Bias = 0};
        CorrectionF = new StateVector(){Kind = 0, Magnitude = 0.00031786792491305, Scale = 0, Offset = 1.23536877974398e-05, Rate = 0, Coefficient = 3.92950930145877e-15, Bias = 0};
        CorrectionG = new StateVector(){Kind = 0, Magnitude = -4.4107624926327e-05, Scale = 0, Offset = -6.94718895143934e-07, Rate = 0, Coefficient = -0.00113183837384847, Bias = 0};
        CorrectionH = new StateVector(){Kind = 0, Magnitude = -1.31958381900252e-05, Scale = 0, Offset = -2.49757325141431e-07, Rate = 0, Coefficient = -0.000833155717536791, Bias = 0};
        // ResidualD has Offset and Rate near 1e-15, tiny beside its Magnitude.
        ResidualA = new StateVector(){Kind = 0, Magnitude = 0.000927510907253612, Scale = 0, Offset = 0.000346630112287187, Rate = 0.000235326639240442, Coefficient = 0, Bias = 0};
        ResidualB = new StateVector(){Kind = 0, Magnitude = 0.000330086668518227, Scale = 0, Offset = 0.000229590579872333, Rate = 0.000158130470462067, Coefficient = 0, Bias = 0};
        ResidualC = new StateVector(){Kind = 0, Magnitude = -6.02870357980959e-05, Scale = 0, Offset = -4.63542220646425e-06, Rate = -4.38553879082123e-06, Coefficient = 0, Bias = 0};
        ResidualD = new StateVector(){Kind = 0, Magnitude = -1.31911482682327e-05, Scale = 0, Offset = -2.92976390813448e-15, Rate = -1.05746977984824e-15, Coefficient = 0, Bias = 0};
        // Both entries share Data, CurrentIndex, FirstIndex and SecondIndex and differ only in the
        // sample array, its count and the vector set. SegmentCount matches the length of Markers
        // in each entry (30 and 6).
        Segments = new SegmentTable[] {
            new SegmentTable() {
                // MarkerSix to MarkerTen take reference, reference, correction, correction and
                // residual from the A and E group (RefA, RefE, CorrA, CorrE, ResA), and MarkerOne
                // to MarkerFive take the same pattern from the C and G group (RefC, RefG, CorrC,
                // CorrG, ResC). The second entry repeats this pattern with B in place of A, D for
                // C, F for E and H for G.
                Data = RegionKind.Surglt1,
                SegmentCount = 30,
                CurrentIndex = 3,
                FirstIndex = 4,
                SecondIndex = 3,
                Markers = PrimarySamples,
                MarkerSix = ReferenceStateA,
                MarkerOne = ReferenceStateC,
                MarkerSeven = ReferenceStateE,
                MarkerTwo = ReferenceStateG,
                MarkerEight = CorrectionA,
                MarkerThree = CorrectionC,
                MarkerNine = CorrectionE,
                MarkerFour = CorrectionG,
                MarkerTen = ResidualA,
                MarkerFive = ResidualC
            },
            new SegmentTable() {
                Data = RegionKind.Surglt1,
                SegmentCount = 6,
                CurrentIndex = 3,
                FirstIndex = 4,
                SecondIndex = 3,
                Markers = SecondarySamples,
                MarkerSix = ReferenceStateB,
                MarkerOne = ReferenceStateD,
                MarkerSeven = ReferenceStateF,
                MarkerTwo = ReferenceStateH,
                MarkerEight = CorrectionB,
                MarkerThree = CorrectionD,
                MarkerNine = CorrectionF,
                MarkerFour = CorrectionH,
                MarkerTen = ResidualB,
                MarkerFive = ResidualD
            }
        };
    }
}
