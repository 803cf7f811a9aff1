/// <summary>
/// Holds two fixed tables of StateVector rows plus ten matching coefficient records for each table,
/// and bundles each table with its records into one SegmentTable in ReferenceSets. The static
/// constructor fills everything once, before any member of the class is first used. The 30-row
/// primary table ends on exactly the row where the 6-row secondary table begins, so the two cover
/// one continuous range of Scale. The secondary table's steps are about eight times finer. Every
/// field stays public and writable, so any code that reassigns one changes what the bundled tables
/// see from then on.
/// </summary>
internal static class SaturatedVaporNearCriticalTables
{
    /// <summary>
    /// Thirty rows with Scale rising evenly from 623.15 to 646.595551403149, about 0.8085 per row
    /// (23.4456 / 29 intervals). Every row has Kind 4 and Bias 1.0. Down the rows, Magnitude rises
    /// while Offset, Rate and Coefficient all fall.
    /// </summary>
    internal static StateVector[] PrimaryProfiles;

    /// <summary>
    /// Six rows whose first row repeats the last primary row field for field, so a lookup at that
    /// shared Scale gives the same values from either table. From there Scale steps about 0.0999
    /// per row (646.5956 to 646.6955 to 646.7954) up to 647.096.
    /// </summary>
    internal static StateVector[] SecondaryProfiles;

    internal static StateVector PrimaryTermA;

    internal static StateVector SecondaryTermA;

    internal static StateVector PrimaryTermB;

    internal static StateVector SecondaryTermB;

    internal static StateVector PrimaryTermC;

    internal static StateVector SecondaryTermC;

    internal static StateVector PrimaryTermD;

    internal static StateVector SecondaryTermD;

    internal static StateVector PrimaryTermE;

    internal static StateVector SecondaryTermE;

    internal static StateVector PrimaryTermF;

    internal static StateVector SecondaryTermF;

    internal static StateVector PrimaryTermG;

    internal static StateVector SecondaryTermG;

    internal static StateVector PrimaryTermH;

    internal static StateVector SecondaryTermH;

    internal static StateVector PrimaryTermI;

    internal static StateVector SecondaryTermI;

    internal static StateVector PrimaryTermJ;

    internal static StateVector SecondaryTermJ;

    /// <summary>
    /// Index 0 bundles the primary table and index 1 the secondary one. In each entry, SegmentCount
    /// equals the length of its Markers array (30 and 6).
    /// </summary>
    internal static SegmentTable[] ReferenceSets;

    /// <summary>
    /// The assignment order matters, because the ReferenceSets initializer reads the profile arrays
    /// and term fields as they stand at that moment. Moving it above any of them would store null
    /// or default values in the bundled tables instead of the rows below.
    /// </summary>
    static SaturatedVaporNearCriticalTables()
    {
        // The step between neighbouring rows widens toward the end. Offset drops by about 5530
        // between the first two rows (2563592.00 to 2558062.56) and by about 52893 between the
        // last two (2247346.99 to 2194454.00). Rate and Coefficient fall faster near the end in
        // the same way.
        PrimaryProfiles = new StateVector[]
        {
            new StateVector { Kind = 4, Magnitude = 16529200.0, Scale = 623.15, Offset = 2563592.00388644, Rate = 5210.88782492733, Coefficient = 0.00880093193154345, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 16693881.2477026, Scale = 623.95877116702, Offset = 2558062.56436822, Rate = 5199.71242848103, Coefficient = 0.00864864382911219, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 16859968.5390496, Scale = 624.767329323601, Offset = 2552338.99938202, Rate = 5188.26294256353, Coefficient = 0.00849632007405724, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 17027439.7155573, Scale = 625.575760029906, Offset = 2546445.769594, Rate = 5176.58019405028, Coefficient = 0.00834471598132148, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 17196308.7276844, Scale = 626.384126797262, Offset = 2540375.48172544, Rate = 5164.65261667755, Coefficient = 0.00819377594809293, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 17366589.9106048, Scale = 627.192483314628, Offset = 2534119.11500667, Rate = 5152.46633431752, Coefficient = 0.00804343296821501, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 17538298.0104078, Scale = 628.000868706702, Offset = 2527666.05901877, Rate = 5140.00517718598, Coefficient = 0.00789360966578378, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 17711448.2140061, Scale = 628.809304942434, Offset = 2521004.08915953, Rate = 5127.25060961569, Coefficient = 0.00774421874045722, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 17886056.1836358, Scale = 629.617796619324, Offset = 2514119.27531724, Rate = 5114.18156185896, Coefficient = 0.00759516283467575, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 18062138.0971057, Scale = 630.426333091272, Offset = 2506995.81750586, Rate = 5100.77415559986, Coefficient = 0.0074463338200247, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 18239710.6953458, Scale = 631.234892633123, Offset = 2499615.79922398, Rate = 5087.00130833999, Coefficient = 0.00729761147911778, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 18418791.3393369, Scale = 632.043448067585, Offset = 2491958.84499122, Rate = 5072.83219529492, Coefficient = 0.00714886153057236, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 18599398.0792703, Scale = 632.851973052754, Offset = 2484001.66241473, Rate = 5058.23153814537, Coefficient = 0.0069999329052217, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 18781549.7398827, Scale = 633.660448077208, Offset = 2475717.44033749, Rate = 5043.15867652254, Coefficient = 0.00685065412602172, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 18965266.0275213, Scale = 634.468865168048, Offset = 2467075.0615652, Rate = 5027.56635807104, Coefficient = 0.00670082856226823, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 19150567.6668812, Scale = 635.27723040925, Offset = 2458038.06876176, Rate = 5011.39915232516, Coefficient = 0.00655022820435822, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 19337476.5789748, Scale = 636.085563604501, Offset = 2448563.2909853, Rate = 4994.59134574147, Coefficient = 0.00639858541128295, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 19526016.1175032, Scale = 636.893894799072, Offset = 2438598.98852475, Rate = 4977.06409852554, Coefficient = 0.00624558177332025, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 19716211.3896631, Scale = 637.702257888983, Offset = 2428082.29193509, Rate = 4958.72151795129, Coefficient = 0.00609083272630271, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 19908089.7018213, Scale = 638.510682175557, Offset = 2416935.57301589, Rate = 4939.44509003207, Coefficient = 0.00593386570343479, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 20101681.1945407, Scale = 639.319183440244, Offset = 2405061.14370294, Rate = 4919.08553887426, Coefficient = 0.00577408813106333, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 20297019.7728968, Scale = 640.127756856834, Offset = 2392333.2370638, Rate = 4897.45050225526, Coefficient = 0.00561073888562513, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 20494144.5121477, Scale = 640.936374688601, Offset = 2378585.37315922, Rate = 4874.28509970171, Coefficient = 0.00544281166836165, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 20693101.8568954, Scale = 641.744991946229, Offset = 2363589.45969307, Rate = 4849.23976727999, Coefficient = 0.00526892816313979, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 20893949.201827, Scale = 642.553562419111, Offset = 2347019.05917677, Rate = 4821.81369195063, Coefficient = 0.0050871152185364, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21096761.0003731, Scale = 643.362064491595, Offset = 2328379.52852975, Rate = 4791.24717867477, Coefficient = 0.00489438175279583, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21301639.7825171, Scale = 644.170527830746, Offset = 2306860.01799364, Rate = 4756.29352220141, Coefficient = 0.0046858245241959, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21508737.4275038, Scale = 644.979028900904, Offset = 2280966.45388953, Rate = 4714.65302988588, Coefficient = 0.00445241732731611, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21718299.9193134, Scale = 645.787553239337, Offset = 2247346.98614422, Rate = 4661.16086774513, Coefficient = 0.00417396610388951, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21930772.7243153, Scale = 646.595551403149, Offset = 2194454.0026302, Rate = 4578.00288967166, Coefficient = 0.00378141201577089, Bias = 1.0 }
        };
        // The widening continues here: Offset drops by about 9984, 11761, 14597, 20131 and then
        // 50434 over the five steps. The final row is the only profile row with Kind 3 and Bias
        // 1.3, and its Magnitude and Scale are given as round values rather than the long
        // fractions of the other rows.
        SecondaryProfiles = new StateVector[]
        {
            new StateVector { Kind = 4, Magnitude = 21930772.7243153, Scale = 646.595551403149, Offset = 2194454.0026302, Rate = 4578.00288967166, Coefficient = 0.00378141201577089, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21957292.3016269, Scale = 646.695450220443, Offset = 2184470.55672279, Rate = 4562.41095361019, Coefficient = 0.00371246971918474, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 21983871.7690172, Scale = 646.795410892636, Offset = 2172709.54401632, Rate = 4544.07557017541, Coefficient = 0.00363304810998394, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 22010513.9925506, Scale = 646.895548040274, Offset = 2158112.05420273, Rate = 4521.36094031434, Coefficient = 0.00353697928095135, Bias = 1.0 },
            new StateVector { Kind = 4, Magnitude = 22037222.1923981, Scale = 646.996084105352, Offset = 2137981.1281645, Rate = 4490.10029833215, Coefficient = 0.00340864791744421, Bias = 1.0 },
            new StateVector { Kind = 3, Magnitude = 22064000.0, Scale = 647.096, Offset = 2087546.84511715, Rate = 4412.02148223635, Coefficient = 0.0031055900621118, Bias = 1.3 }
        };
        {
            // A and C are close but not equal. Their primary Offsets are 0.0018441 and 0.0018966,
            // and their Rates are 0.0013650 and 0.0014046.
            PrimaryTermA = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = 0.00184409694850836,
                Rate = 0.00136499557220859,
                Coefficient = 0.00610500141638471,
                Bias = 0.0
            };
            // Each secondary term sits well above its primary partner. Offset here is about 3.1
            // times the primary one (0.0057575 / 0.0018441), and Coefficient about 3.6 times
            // (0.021818 / 0.006105).
            SecondaryTermA = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = 0.005757456564159,
                Rate = 0.00421637219684159,
                Coefficient = 0.0218179684483547,
                Bias = 0.0
            };
            // Every nonzero value in B and D is negative, in both tables, which sets them against
            // the positive A and C values they are paired with.
            PrimaryTermB = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = -4.71105827140066E-07,
                Rate = -4.69787882928406E-07,
                Coefficient = -2.95476233529188E-05,
                Bias = 0.0
            };
            // Compared with PrimaryTermB, these values are several hundred times larger in Offset
            // (-0.000378 against -0.000000471) but only about 52 times larger in Coefficient
            // (-0.001524 against -0.0000295).
            SecondaryTermB = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = -0.000378266120957182,
                Rate = -0.000276688705899985,
                Coefficient = -0.0015241817361552,
                Bias = 0.0
            };
            PrimaryTermC = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = 0.00189658510595966,
                Rate = 0.00140464966941528,
                Coefficient = 0.00632453692731931,
                Bias = 0.0
            };
            // Almost equal to SecondaryTermA: the Offsets differ only in the sixth significant
            // digit (0.0057575 against 0.0057584).
            SecondaryTermC = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = 0.00575835709364049,
                Rate = 0.00421703296794414,
                Coefficient = 0.0218215357676392,
                Bias = 0.0
            };
            // PrimaryTermD is the only one of the four primary A to D terms whose Coefficient is
            // smaller in size than the matching term without it (-1.82e-5 here against -2.95e-5 in
            // PrimaryTermB).
            PrimaryTermD = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = -1.03409396639628E-06,
                Rate = -1.01303267230747E-06,
                Coefficient = -1.82061893229879E-05,
                Bias = 0.0
            };
            // Rate here is exactly the same value as in SecondaryTermB, and the Offset and
            // Coefficient match it to about six significant digits.
            SecondaryTermD = new StateVector
            {
                Kind = 0,
                Magnitude = 0.0,
                Scale = 0.0,
                Offset = -0.000378266506294404,
                Rate = -0.000276688705899985,
                Coefficient = -0.00152417349270307,
                Bias = 0.0
            };
            // E and G carry nearly the same positive Magnitude (0.0007527 and 0.0007374), and F
            // and H nearly the same negative Magnitude (-2.1843047e-6 and -2.1843053e-6). Their
            // other slots differ more.
            PrimaryTermE = new StateVector
            {
                Kind = 0,
                Magnitude = 0.000752735509608669,
                Scale = 0.0,
                Offset = 0.0,
                Rate = 1.77451061194115E-15,
                Coefficient = 1.17578549133209E-14,
                Bias = 0.0
            };
            // The Coefficient of about 6e-15 is many orders of magnitude below the Rate here
            // (2.5e-7). That is also true of the Rate and Coefficient in PrimaryTermE.
            SecondaryTermE = new StateVector
            {
                Kind = 0,
                Magnitude = 0.000291356393312864,
                Scale = 0.0,
                Offset = 0.0,
                Rate = 2.54838570333888E-07,
                Coefficient = 6.06813455824093E-15,
                Bias = 0.0
            };
            PrimaryTermF = new StateVector
            {
                Kind = 0,
                Magnitude = -2.18430467803913E-06,
                Scale = 0.0,
                Offset = 0.0,
                Rate = -2.82865015370809E-05,
                Coefficient = -0.00156621140079532,
                Bias = 0.0
            };
            // In the secondary table, the F, H and J Magnitudes all lie near -1.2998e-5 to
            // -1.3001e-5. In the primary table, J stands apart from F and H at -1.646e-5.
            SecondaryTermF = new StateVector
            {
                Kind = 0,
                Magnitude = -1.29976788707813E-05,
                Scale = 0.0,
                Offset = 0.0,
                Rate = -8.3128577121154E-06,
                Coefficient = -0.000962843087011503,
                Bias = 0.0
            };
            // G and H keep Rate at zero, the mirror of how E and F keep Offset at zero.
            PrimaryTermG = new StateVector
            {
                Kind = 0,
                Magnitude = 0.000737393395917863,
                Scale = 0.0,
                Offset = 3.74219802826334E-05,
                Rate = 0.0,
                Coefficient = 1.00772121617539E-05,
                Bias = 0.0
            };
            SecondaryTermG = new StateVector
            {
                Kind = 0,
                Magnitude = 0.00029078213143619,
                Scale = 0.0,
                Offset = 1.13114792673433E-05,
                Rate = 0.0,
                Coefficient = 5.20125819277794E-15,
                Bias = 0.0
            };
            // The Offset of about -2.4e-15 here is many orders of magnitude below the Magnitude
            // and Coefficient of the same record.
            PrimaryTermH = new StateVector
            {
                Kind = 0,
                Magnitude = -2.18430530185938E-06,
                Scale = 0.0,
                Offset = -2.41272506337356E-15,
                Rate = 0.0,
                Coefficient = -0.00141156255806798,
                Bias = 0.0
            };
            SecondaryTermH = new StateVector
            {
                Kind = 0,
                Magnitude = -1.29974840749289E-05,
                Scale = 0.0,
                Offset = -3.48546135923837E-07,
                Rate = 0.0,
                Coefficient = -0.000918855842809461,
                Bias = 0.0
            };
            PrimaryTermI = new StateVector
            {
                Kind = 0,
                Magnitude = 0.000598001840640508,
                Scale = 0.0,
                Offset = 0.000378288076055261,
                Rate = 0.000257628119287678,
                Coefficient = 0.0,
                Bias = 0.0
            };
            SecondaryTermI = new StateVector
            {
                Kind = 0,
                Magnitude = 0.000278788160644484,
                Scale = 0.0,
                Offset = 0.000247083149068523,
                Rate = 0.000173251558901708,
                Coefficient = 0.0,
                Bias = 0.0
            };
            PrimaryTermJ = new StateVector
            {
                Kind = 0,
                Magnitude = -1.64627621156937E-05,
                Scale = 0.0,
                Offset = -1.66623443348318E-15,
                Rate = -1.51292241824249E-06,
                Coefficient = 0.0,
                Bias = 0.0
            };
            // This record carries only a Magnitude. Offset, Rate and Coefficient are all zero,
            // unlike PrimaryTermJ, which keeps a Rate and a tiny Offset.
            SecondaryTermJ = new StateVector
            {
                Kind = 0,
                Magnitude = -1.30005760521144E-05,
                Scale = 0.0,
                Offset = 0.0,
                Rate = 0.0,
                Coefficient = 0.0,
                Bias = 0.0
            };
            ReferenceSets = new SegmentTable[]
            {
                new SegmentTable()
                {
                    // Both sets use the same CurrentIndex, FirstIndex and SecondIndex, and both
                    // have Data set to RegionKind.Surmlt2; only SegmentCount, Markers and the
                    // ten terms differ between them.
                    Data = RegionKind.Surmlt2,
                    SegmentCount = 30,
                    CurrentIndex = 3,
                    FirstIndex = 4,
                    SecondIndex = 3,
                    Markers = PrimaryProfiles,
                    MarkerSix = PrimaryTermA,
                    MarkerOne = PrimaryTermB,
                    MarkerSeven = PrimaryTermC,
                    MarkerTwo = PrimaryTermD,
                    MarkerEight = PrimaryTermE,
                    MarkerThree = PrimaryTermF,
                    MarkerNine = PrimaryTermG,
                    MarkerFour = PrimaryTermH,
                    MarkerTen = PrimaryTermI,
                    MarkerFive = PrimaryTermJ
                },
                new SegmentTable()
                {
                    Data = RegionKind.Surmlt2,
                    SegmentCount = 6,
                    CurrentIndex = 3,
                    FirstIndex = 4,
                    SecondIndex = 3,
                    Markers = SecondaryProfiles,
                    MarkerSix = SecondaryTermA,
                    MarkerOne = SecondaryTermB,
                    MarkerSeven = SecondaryTermC,
                    MarkerTwo = SecondaryTermD,
                    MarkerEight = SecondaryTermE,
                    MarkerThree = SecondaryTermF,
                    MarkerNine = SecondaryTermG,
                    MarkerFour = SecondaryTermH,
                    MarkerTen = SecondaryTermI,
                    MarkerFive = SecondaryTermJ
                }
            };
        }
    }
}
