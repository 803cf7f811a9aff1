/// <summary>
/// Builds fixed lookup data once, in the static constructor, and exposes it through mutable static
/// fields. Three point tables are chained end to end: the last row of each table repeats the first
/// row of the next. Thirty four-slot term vectors are also built. Bands then bundles each table
/// with ten of those vectors into one SegmentTable, so band 0 uses PrimaryTable and the vectors
/// suffixed One (or Four for the Zero set), and so on. Nothing here changes the values after
/// construction, and the runtime runs the constructor before any field is first read.
/// </summary>
internal static class RegionFiveMaxTemperatureTables
{
    /// <summary>
    /// Holds fourteen rows. Magnitude rises and Rate falls by an even 146.535 per row, from about
    /// 13904.96 down to 12000. The last row repeats the first row of SecondaryTable exactly.
    /// </summary>
    internal static StateVector[] PrimaryTable;
    /// <summary>
    /// Holds thirty rows running from Rate 12000 to Rate 10000 in steps of about 68.97 (2000 / 29).
    /// The exception is zero-based row 23, which sits off that grid at Rate 10466.96, where
    /// Coefficient is exactly 1. The last row is repeated as the first row of TertiaryTable.
    /// </summary>
    internal static StateVector[] SecondaryTable;
    /// <summary>
    /// Holds thirty rows from Rate 10000 down in steps of about 45.90. The exception is zero-based
    /// row 14, which sits off that grid at Rate 9399.36, where Coefficient is exactly 0.1. The last
    /// row is written out inline with Kind 2 and Bias 1.2.
    /// </summary>
    internal static StateVector[] TertiaryTable;
    /// <summary>
    /// The three Base vectors become MarkerSix of bands 0, 1 and 2. BaseSecondary and BaseTertiary
    /// set only the Rate slot; BaseReference also sets Offset and Coefficient.
    /// </summary>
    internal static StateVector BaseReference;
    internal static StateVector BaseSecondary;
    internal static StateVector BaseTertiary;
    /// <summary>
    /// The Lower vectors become MarkerOne of bands 0 to 2. Each keeps Magnitude at zero and holds
    /// negative values in the other three slots.
    /// </summary>
    internal static StateVector LowerOne;
    internal static StateVector LowerTwo;
    internal static StateVector LowerThree;
    /// <summary>
    /// All six Zero vectors are zero in every slot. ZeroOne to ZeroThree become MarkerSeven and
    /// ZeroFour to ZeroSix become MarkerTwo, so each band reads its own fields.
    /// </summary>
    internal static StateVector ZeroOne;
    internal static StateVector ZeroTwo;
    internal static StateVector ZeroThree;
    internal static StateVector ZeroFour;
    internal static StateVector ZeroFive;
    internal static StateVector ZeroSix;
    /// <summary>
    /// The Spread vectors become MarkerEight. Offset is zero in all three, and the remaining slots
    /// are small positive values.
    /// </summary>
    internal static StateVector SpreadOne;
    internal static StateVector SpreadTwo;
    internal static StateVector SpreadThree;
    /// <summary>
    /// The Upper vectors become MarkerThree. Offset is zero here, unlike the Lower set where
    /// Magnitude is zero. Rate and Coefficient lie close to the matching Lower vector, e.g.
    /// -0.000485588 against -0.000485659 in band 0.
    /// </summary>
    internal static StateVector UpperOne;
    internal static StateVector UpperTwo;
    internal static StateVector UpperThree;
    /// <summary>
    /// The Shift vectors become MarkerNine, and Rate is zero in all three.
    /// </summary>
    internal static StateVector ShiftOne;
    internal static StateVector ShiftTwo;
    internal static StateVector ShiftThree;
    /// <summary>
    /// The Peak vectors become MarkerFour. Rate is zero, and Magnitude and Coefficient are nearly
    /// equal negatives (e.g. -0.0126294 in band 0).
    /// </summary>
    internal static StateVector PeakOne;
    internal static StateVector PeakTwo;
    internal static StateVector PeakThree;
    /// <summary>
    /// The Tail vectors become MarkerTen, with Coefficient zero and positive values elsewhere.
    /// </summary>
    internal static StateVector TailOne;
    internal static StateVector TailTwo;
    internal static StateVector TailThree;
    /// <summary>
    /// The End vectors become MarkerFive. Coefficient is zero, Magnitude is the large negative
    /// term, and the other slots are near 1e-16 or zero.
    /// </summary>
    internal static StateVector EndOne;
    internal static StateVector EndTwo;
    internal static StateVector EndThree;
    /// <summary>
    /// Holds three bands whose positions match PrimaryTable, SecondaryTable and TertiaryTable in
    /// that order.
    /// </summary>
    internal static SegmentTable[] Bands;

    /// <summary>
    /// Order matters: the tables and term vectors are assigned before Bands, because each
    /// SegmentTable initializer reads those fields at that moment. Building Bands first would store
    /// unassigned null or default values.
    /// </summary>
    static RegionFiveMaxTemperatureTables()
    {
        // The first row is built inline rather than through Point, because its Bias of 1.5 differs
        // from the -1 that Point fixes. Its Magnitude of 611.213 is the smallest in the whole
        // chain.
        PrimaryTable = new StateVector[]
        {
            new StateVector { Kind = 5, Magnitude = 611.213, Scale = 2273.15, Offset = 7.37698026359843e+06, Rate = 13904.9558398675, Coefficient = 1716.45254314089, Bias = 1.5 },
            Point(839.617611775643, 7.37698020543563e+06, 13758.4207752623, 1249.51906519721),
            Point(1153.37483495703, 7.37698012553805e+06, 13611.8857106571, 909.607463262858),
            Point(1584.38006178278, 7.37698001578371e+06, 13465.3506460519, 662.163442674676),
            Point(2176.44761144533, 7.37697986501563e+06, 13318.8155814467, 482.032658740207),
            Point(2989.76464384968, 7.37697965790775e+06, 13172.2805168415, 350.90360884954),
            Point(4107.00938869498, 7.37697937340715e+06, 13025.7454522363, 255.446145390682),
            Point(5641.75556573173, 7.37697898259432e+06, 12879.2103876312, 185.956376818374),
            Point(7750.01720494103, 7.37697844574406e+06, 12732.675323026, 135.370201979103),
            Point(10646.1071788886, 7.37697770828861e+06, 12586.1402584208, 98.5451968387184),
            Point(14624.4210146062, 7.3769766952733e+06, 12439.6051938156, 71.7378525809603),
            Point(20089.359401122, 7.37697530374213e+06, 12293.0701292104, 52.2230228226343),
            Point(27596.4292265857, 7.37697339228153e+06, 12146.5350646052, 38.0168942018794),
            Point(37908.6975870232, 7.37697076666346e+06, 12000d, 27.6753184413503)
        };

        // This first row duplicates the last row of PrimaryTable; if either changes, change both
        // so the tables still meet.
        SecondaryTable = new StateVector[]
        {
            Point(37908.6975870232, 7.37697076666346e+06, 12000d, 27.6753184413503),
            Point(44018.3121263646, 7.37696921114567e+06, 11931.0344827586, 23.8341280999664),
            Point(51112.557954755, 7.37696740499324e+06, 11862.0689655172, 20.5260976519478),
            Point(59350.1072434375, 7.37696530783553e+06, 11793.1034482759, 17.6772241328198),
            Point(68915.1978376567, 7.37696287280386e+06, 11724.1379310345, 15.2237762410899),
            Point(80021.7510164089, 7.37696004548714e+06, 11655.1724137931, 13.1108686242727),
            Point(92918.1519788533, 7.3769567627203e+06, 11586.2068965517, 11.2912340550066),
            Point(107892.799543379, 7.37695295117877e+06, 11517.2413793103, 9.72416602998027),
            Point(125280.548594241, 7.37694852574838e+06, 11448.275862069, 8.3746081368637),
            Point(145470.188567897, 7.37694338763497e+06, 11379.3103448276, 7.21236981774346),
            Point(168913.124159566, 7.37693742217292e+06, 11310.3448275862, 6.21145098513775),
            Point(196133.450936209, 7.37693049628485e+06, 11241.3793103448, 5.34946038177874),
            Point(227739.649223433, 7.37692245553835e+06, 11172.4137931035, 4.6071146724614),
            Point(264438.155130186, 7.37691312073656e+06, 11103.4482758621, 3.96780706229142),
            Point(307049.108617871, 7.37690228397062e+06, 11034.4827586207, 3.41723579101996),
            Point(356524.625943086, 7.37688970405112e+06, 10965.5172413793, 2.94308419262219),
            Point(413969.998552835, 7.37687510122377e+06, 10896.5517241379, 2.53474516282788),
            Point(480668.283659758, 7.37685815106105e+06, 10827.5862068966, 2.18308387074916),
            Point(558108.824480189, 7.37683847740675e+06, 10758.6206896552, 1.8802334062978),
            Point(648020.321832036, 7.37681564423368e+06, 10689.6551724138, 1.61941879188141),
            Point(752409.174966331, 7.3767891462569e+06, 10620.6896551724, 1.39480542139634),
            Point(873603.919802803, 7.37675839812553e+06, 10551.724137931, 1.20136853599144),
            Point(1.01430671896239e+06, 7.37672272199584e+06, 10482.7586206897, 1.03478081668347),
            Point(1.04960141055343e+06, 7.37671377639457e+06, 10466.9609705943, 1d),
            Point(1.36728051885753e+06, 7.37663332424566e+06, 10344.8275862069, 0.767763405396762),
            Point(1.58740925339532e+06, 7.37657764546928e+06, 10275.8620689655, 0.661360346396393),
            Point(1.84293385827869e+06, 7.37651308443997e+06, 10206.8965517242, 0.569726091034605),
            Point(2.13953050317734e+06, 7.37643824146781e+06, 10137.9310344828, 0.490810716666165),
            Point(2.48378029629892e+06, 7.37635150236353e+06, 10068.9655172414, 0.422848830948483),
            Point(2.88331172955583e+06, 7.37625100772345e+06, 10000d, 0.364320078775664)
        };

        // This first row duplicates the last row of SecondaryTable and must stay identical to it.
        TertiaryTable = new StateVector[]
        {
            Point(2.88331172955583e+06, 7.37625100772345e+06, 10000d, 0.364320078775664),
            Point(3.18416593654136e+06, 7.37617545673587e+06, 9954.09883672957, 0.329941212336799),
            Point(3.51633772652034e+06, 7.3760921644087e+06, 9908.19767345914, 0.29881696225592),
            Point(3.88307087217199e+06, 7.37600035617471e+06, 9862.29651018871, 0.270639214216999),
            Point(4.2879415991571e+06, 7.37589918414437e+06, 9816.39534691828, 0.245129022784203),
            Point(4.73489189833334e+06, 7.37578772112197e+06, 9770.49418364785, 0.222033849983567),
            Point(5.22826601295537e+06, 7.37566495436465e+06, 9724.59302037742, 0.201125065305255),
            Point(5.77285036878973e+06, 7.37552977913798e+06, 9678.69185710699, 0.182195682377703),
            Point(6.37391723028345e+06, 7.37538099214468e+06, 9632.79069383656, 0.165058309907868),
            Point(7.03727238034187e+06, 7.37521728493253e+06, 9586.88953056613, 0.149543296602977),
            Point(7.76930713443034e+06, 7.37503723742435e+06, 9540.9883672957, 0.135497051709461),
            Point(8.57705501107311e+06, 7.37483931175927e+06, 9495.08720402527, 0.12278052454329),
            Point(9.46825338974022e+06, 7.37462184669252e+06, 9449.18604075484, 0.111267827959881),
            Point(1.04514104928764e+07, 7.37438305287284e+06, 9403.28487748442, 0.100844992136696),
            Point(1.05401400037635e+07, 7.37436155931092e+06, 9399.35560450352, 0.1),
            Point(1.27319298440022e+07, 7.37383366222681e+06, 9311.48255094356, 0.0828659474484733),
            Point(1.40508468731441e+07, 7.37351882492745e+06, 9265.58138767313, 0.0751317552972468),
            Point(1.5505008763448e+07, 7.37317418288121e+06, 9219.6802244027, 0.0681296953961363),
            Point(1.71079923991369e+07, 7.37279730167951e+06, 9173.77906113227, 0.0617904510262956),
            Point(1.88746776258669e+07, 7.37238564117717e+06, 9127.87789786184, 0.0560512670370855),
            Point(2.0821360387571e+07, 7.37193657674078e+06, 9081.97673459141, 0.0508553286088023),
            Point(2.29658734614772e+07, 7.37144742967971e+06, 9036.07557132098, 0.0461511988232916),
            Point(2.53277149308444e+07, 7.37091550930417e+06, 8990.17440805055, 0.0418923094750537),
            Point(2.79281844922189e+07, 7.37033816962386e+06, 8944.27324478012, 0.0380365000825737),
            Point(3.07905276602366e+07, 7.36971288439416e+06, 8898.37208150969, 0.034545600536859),
            Point(3.39400879194127e+07, 7.36903734506378e+06, 8852.47091823926, 0.0313850532562612),
            Point(3.74044668954854e+07, 7.36830958721121e+06, 8806.56975496883, 0.0285235711078672),
            Point(4.1213692702392e+07, 7.36752815232079e+06, 8760.6685916984, 0.0259328277099443),
            Point(4.54003967981533e+07, 7.36669229329677e+06, 8714.76742842797, 0.0235871770506188),
            new StateVector { Kind = 2, Magnitude = 5e+07, Scale = 2273.15, Offset = 7.36580223401565e+06, Rate = 8668.86626515753, Coefficient = 0.0214633996483061, Bias = 1.2 }
        };

        // Terms fills its slots in the order Magnitude, Offset, Rate, Coefficient, so
        // BaseSecondary, for example, sets only Rate to 1.62433535456884e-16.
        BaseReference = Terms(0d, 1.27509600689131e-16, 1.58548878722551e-15, 2.54204571468742e-15);
        BaseSecondary = Terms(0d, 0d, 1.62433535456884e-16, 0d);
        BaseTertiary = Terms(0d, 0d, 1.87154167355135e-16, 0d);
        LowerOne = Terms(0d, -2.10148804775412e-12, -0.000485659356853721, -0.0250296248502027);
        LowerTwo = Terms(0d, -3.19325208035518e-09, -0.000390973029681538, -0.0174388602716153);
        LowerThree = Terms(0d, -5.10772114050453e-07, -0.000222176359421937, -0.00891237468568793);
        ZeroOne = Terms(0d, 0d, 0d, 0d);
        ZeroTwo = Terms(0d, 0d, 0d, 0d);
        ZeroThree = Terms(0d, 0d, 0d, 0d);
        ZeroFour = Terms(0d, 0d, 0d, 0d);
        ZeroFive = Terms(0d, 0d, 0d, 0d);
        ZeroSix = Terms(0d, 0d, 0d, 0d);
        SpreadOne = Terms(2.15213266875507e-09, 0d, 6.33030465042004e-12, 1.86703758238347e-10);
        SpreadTwo = Terms(7.24413392990606e-11, 0d, 1.81478867489204e-12, 4.55569385713877e-11);
        SpreadThree = Terms(9.18458576695824e-13, 0d, 2.92963804906112e-14, 6.26675661748902e-13);
        UpperOne = Terms(-1.87062115995019e-06, 0d, -0.000485587920759523, -0.0250295794769171);
        UpperTwo = Terms(-4.85438869725315e-05, 0d, -0.000388819250096836, -0.0173914233380752);
        UpperThree = Terms(-0.000407686364677553, 0d, -0.000209064271070585, -0.00865287078843778);
        ShiftOne = Terms(4.82805379915019e-14, 1.42440483587878e-08, 0d, 0d);
        ShiftTwo = Terms(0d, 3.61397880220195e-07, 0d, 1.56985535681997e-15);
        ShiftThree = Terms(3.21275512478274e-15, 1.59362141925675e-06, 0d, 0d);
        PeakOne = Terms(-0.0126293942396369, -3.82528799081861e-16, 0d, -0.0126294025537073);
        PeakTwo = Terms(-0.00877228459924806, 0d, 0d, -0.00878190108832031);
        PeakThree = Terms(-0.00445960473216205, 0d, 0d, -0.00450519396153495);
        TailOne = Terms(2.25434418637363e-15, 2.84692827323603e-08, 0.000485978630696432, 0d);
        TailTwo = Terms(2.84028976631739e-16, 7.25079385254523e-07, 0.000391843818244873, 0d);
        TailThree = Terms(2.4266630602083e-16, 3.31270019591025e-06, 0.000225683861457503, 0d);
        EndOne = Terms(-0.0250296326070145, -3.82528799081861e-16, -1.36437538529305e-16, 0d);
        EndTwo = Terms(-0.0174479536581676, 0d, -1.56700587146642e-16, 0d);
        EndThree = Terms(-0.00895834532368545, 0d, -1.93487353839412e-16, 0d);

        // Every band is wired the same way: the One, Two or Three suffix (or Four, Five, Six for
        // the second Zero set) selects the vectors for that band.
        Bands = new SegmentTable[]
        {
            new SegmentTable
            {
                // All three bands share the same Data, CurrentIndex 5, FirstIndex 5 and
                // SecondIndex 0. Only SegmentCount, Markers and the ten term vectors differ, and
                // SegmentCount equals each table's row count (14, 30, 30).
                Data = RegionKind.Hpm,
                SegmentCount = 14,
                CurrentIndex = 5,
                FirstIndex = 5,
                SecondIndex = 0,
                Markers = PrimaryTable,
                MarkerSix = BaseReference,
                MarkerOne = LowerOne,
                MarkerSeven = ZeroOne,
                MarkerTwo = ZeroFour,
                MarkerEight = SpreadOne,
                MarkerThree = UpperOne,
                MarkerNine = ShiftOne,
                MarkerFour = PeakOne,
                MarkerTen = TailOne,
                MarkerFive = EndOne
            },
            new SegmentTable
            {
                Data = RegionKind.Hpm,
                SegmentCount = 30,
                CurrentIndex = 5,
                FirstIndex = 5,
                SecondIndex = 0,
                Markers = SecondaryTable,
                MarkerSix = BaseSecondary,
                MarkerOne = LowerTwo,
                MarkerSeven = ZeroTwo,
                MarkerTwo = ZeroFive,
                MarkerEight = SpreadTwo,
                MarkerThree = UpperTwo,
                MarkerNine = ShiftTwo,
                MarkerFour = PeakTwo,
                MarkerTen = TailTwo,
                MarkerFive = EndTwo
            },
            new SegmentTable
            {
                Data = RegionKind.Hpm,
                SegmentCount = 30,
                CurrentIndex = 5,
                FirstIndex = 5,
                SecondIndex = 0,
                Markers = TertiaryTable,
                MarkerSix = BaseTertiary,
                MarkerOne = LowerThree,
                MarkerSeven = ZeroThree,
                MarkerTwo = ZeroSix,
                MarkerEight = SpreadThree,
                MarkerThree = UpperThree,
                MarkerNine = ShiftThree,
                MarkerFour = PeakThree,
                MarkerTen = TailThree,
                MarkerFive = EndThree
            }
        };
    }

    /// <summary>
    /// Fixes Kind 5, Scale 2273.15 and Bias -1 for interior rows, so the table literals list only
    /// the four values that vary, in the order magnitude, offset, rate, coefficient. The two outer
    /// rows with a different Kind or Bias bypass this helper.
    /// </summary>
    private static StateVector Point(double magnitude, double offset, double rate, double coefficient)
    {
        return new StateVector
        {
            Kind = 5,
            Magnitude = magnitude,
            Scale = 2273.15,
            Offset = offset,
            Rate = rate,
            Coefficient = coefficient,
            Bias = -1d
        };
    }

    /// <summary>
    /// Builds a term vector with Kind, Scale and Bias all zero. The four arguments map in order to
    /// Magnitude, Offset, Rate and Coefficient, so a vector's zero pattern can be read straight
    /// from its call.
    /// </summary>
    private static StateVector Terms(double magnitude, double offset, double rate, double coefficient)
    {
        return new StateVector
        {
            Kind = 0,
            Magnitude = magnitude,
            Scale = 0d,
            Offset = offset,
            Rate = rate,
            Coefficient = coefficient,
            Bias = 0d
        };
    }
}
