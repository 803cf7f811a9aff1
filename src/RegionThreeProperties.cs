/*
 * Computes single-phase water properties from a dimensionless function φ(δ, τ), where δ is density
 * over 322 and τ is 647.096 over temperature. BuildState is the core: given density and
 * temperature, it sums the 40-term φ with its first derivatives and derives pressure, enthalpy and
 * entropy. For other input pairs, the entry points either invert BuildState in one unknown with
 * NumericSolver.Solve between fixed limits, or start from shifted-polynomial backward fits and
 * refine density and temperature with a finite-difference Newton loop. Each entry point then
 * writes the caller's inputs back over the matching fields. The Calc methods reuse the δ, τ and
 * derivatives a SteamState already holds.
 */
using System;

internal static class RegionThreeProperties
{
    /// <summary>
    /// Coefficient n[i] of the term n[i]·δ^DensityExponents[i]·τ^TauExponents[i]. Entry 0 is
    /// instead the factor on ln δ, which BuildState and ResidualDeltaDelta handle outside their
    /// loops. BuildState hardcodes each term's running powers but reads the two exponent tables for
    /// the derivative multipliers. An edit to one table entry must therefore be matched in its
    /// BuildState branch, or φ and its derivatives stop agreeing.
    /// </summary>
    private static double[] Coefficients = new double[] { 1.0658070028513, -15.732845290239, 20.944396974307, -7.6867707878716, 2.6185947787954, -2.808078114862, 1.2053369696517, -0.0084566812812502, -1.2654315477714, -1.1524407806681, 0.88521043984318, -0.64207765181607, 0.38493460186671, -0.85214708824206, 4.8972281541877, -3.0502617256965, 0.039420536879154, 0.12558408424308, -0.2799932969871, 1.389979956946, -2.018991502357, -0.0082147637173963, -0.47596035734923, 0.0439840744735, -0.44476435428739, 0.90572070719733, 0.70522450087967, 0.10770512626332, -0.32913623258954, -0.50871062041158, -0.022175400873096, 0.094260751665092, 0.16436278447961, -0.013503372241348, -0.014834345352472, 0.00057922953628084, 0.0032308904703711, 8.0964802996215e-05, -0.00016557679795037, -4.4923899061815e-05 };
    /// <summary>
    /// Power J of τ for each Coefficients entry, at the same index across 40 entries. BuildState's
    /// gp and the three second-derivative sums use it as the multiplier J and in the powers J−1 and
    /// J−2.
    /// </summary>
    private static double[] TauExponents = new double[] { 0d, 0d, 1d, 2d, 7d, 10d, 12d, 23d, 2d, 6d, 15d, 17d, 0d, 2d, 6d, 7d, 22d, 26d, 0d, 2d, 4d, 16d, 26d, 0d, 2d, 4d, 26d, 1d, 3d, 26d, 0d, 2d, 26d, 2d, 26d, 2d, 26d, 0d, 1d, 26d };
    private static double[] DensityExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 2d, 2d, 2d, 3d, 3d, 3d, 3d, 3d, 4d, 4d, 4d, 4d, 5d, 5d, 5d, 6d, 6d, 6d, 7d, 8d, 9d, 9d, 10d, 10d, 11d };
    /// <summary>
    /// Coefficients of the subregion-a temperature fit from pressure and enthalpy: θ = Σ
    /// TempPhA[i]·π^TempPhAI[i]·η^TempPhAJ[i]. Here π and η are the shifted pressure and enthalpy
    /// built in TempPhARegion, and EvalTempPhA walks the 31 terms in order.
    /// </summary>
    private static double[] TempPhA = new double[] { -1.33645667811215e-07, 4.55912656802978e-06, -1.46294640700979e-05, 0.0063934131297008, 372.783927268847, -7186.54377460447, 573494.7521034, -2.67569329111439e+06, -3.34066283302614e-05, -0.0245479214069597, 47.8087847764996, 7.64664131818904e-06, 0.00128350627676972, 0.0171219081377331, -8.51007304583213, -0.0136513461629781, -3.84460997596657e-06, 0.00337423807911655, -0.551624873066791, 0.72920227710747, -0.00992522757376041, -0.119308831407288, 0.793929190615421, 0.454270731799386, 0.20999859125991, -0.00642109823904738, -0.023515586860454, 0.00252233108341612, -0.00764885133368119, 0.0136176427574291, -0.0133027883575669 };
    /// <summary>
    /// Power of the shifted enthalpy for each TempPhA term; EvalTempPhA's running product tp must
    /// equal this power at every index.
    /// </summary>
    private static double[] TempPhAJ = new double[] { 0d, 1d, 2d, 6d, 14d, 16d, 20d, 22d, 1d, 5d, 12d, 0d, 2d, 4d, 10d, 2d, 0d, 1d, 3d, 4d, 0d, 2d, 0d, 1d, 1d, 0d, 1d, 0d, 3d, 4d, 5d };
    /// <summary>
    /// Power of the shifted pressure for each TempPhA term, from −12 up to 12; EvalTempPhA's
    /// running product tm follows it.
    /// </summary>
    private static double[] TempPhAI = new double[] { -12d, -12d, -12d, -12d, -12d, -12d, -12d, -12d, -10d, -10d, -10d, -8d, -8d, -8d, -8d, -5d, -3d, -2d, -2d, -2d, -1d, -1d, 0d, 0d, 1d, 3d, 3d, 4d, 4d, 10d, 12d };
    /// <summary>
    /// Coefficients of the subregion-b temperature fit from pressure and enthalpy (33 terms),
    /// summed by EvalTempPhB, with TempPhBI and TempPhBJ as the pressure and enthalpy powers.
    /// </summary>
    private static double[] TempPhB = new double[] { 3.2325457364492e-05, -0.000127575556587181, -0.000475851877356068, 0.00156183014181602, 0.105724860113781, -85.8514221132534, 724.140095480911, 0.00296475810273257, -0.00592721983365988, -0.0126305422818666, -0.115716196364853, 84.9000969739595, -0.0108602260086615, 0.0154304475328851, 0.0750455441524466, 0.0252520973612982, -0.0602507901232996, -3.07622221350501, -0.0574011959864879, 5.03471360939849, -0.925081888584834, 3.91733882917546, -77.314600713019, 9493.08762098587, -1.41043719679409e+06, 8.49166230819026e+06, 0.861095729446704, 0.32334644281172, 0.873281936020439, -0.436653048526683, 0.286596714529479, -0.131778331276228, 0.00676682064330275 };
    private static double[] TempPhBJ = new double[] { 0d, 1d, 0d, 1d, 5d, 10d, 12d, 0d, 1d, 2d, 4d, 10d, 0d, 1d, 2d, 0d, 1d, 5d, 0d, 4d, 2d, 4d, 6d, 10d, 14d, 16d, 0d, 2d, 1d, 1d, 1d, 1d, 1d };
    private static double[] TempPhBI = new double[] { -12d, -12d, -10d, -10d, -10d, -10d, -10d, -8d, -8d, -8d, -8d, -8d, -6d, -6d, -6d, -4d, -4d, -3d, -2d, -2d, -1d, -1d, -1d, -1d, -1d, -1d, 0d, 0d, 1d, 3d, 5d, 6d, 8d };
    /// <summary>
    /// Subregion-a specific-volume fit from pressure and enthalpy (32 terms), evaluated by
    /// EvalVolPhA; VolPhAI and VolPhAJ give each term's pressure and enthalpy powers.
    /// </summary>
    private static double[] VolPhA = new double[] { 0.00529944062966028, -0.170099690234461, 11.1323814312927, -2178.98123145125, -0.000506061827980875, 0.556495239685324, -9.43672726094016, -0.297856807561527, 93.9353943717186, 0.0192944939465981, 0.421740664704763, -3.6891412628233e+06, -0.00737566847600639, -0.354753242424366, -1.99768169338727, 1.15456297059049, 5683.6687581596, 0.00808169540124668, 0.172416341519307, 1.04270175292927, -0.297691372792847, 0.560394465163593, 0.275234661176914, -0.148347894866012, -0.0651142513478515, -2.92468715386302, 0.0664876096952665, 3.52335014263844, -0.0146340792313332, -2.24503486668184, 1.10533464706142, -0.0408757344495612 };
    private static double[] VolPhAJ = new double[] { 6d, 8d, 12d, 18d, 4d, 7d, 10d, 5d, 12d, 3d, 4d, 22d, 2d, 3d, 7d, 3d, 16d, 0d, 1d, 2d, 3d, 0d, 1d, 0d, 1d, 2d, 0d, 2d, 0d, 2d, 2d, 2d };
    private static double[] VolPhAI = new double[] { -12d, -12d, -12d, -12d, -10d, -10d, -10d, -8d, -8d, -6d, -6d, -6d, -4d, -4d, -3d, -2d, -2d, -1d, -1d, -1d, -1d, 0d, 0d, 1d, 1d, 1d, 2d, 2d, 3d, 4d, 5d, 8d };
    /// <summary>
    /// Subregion-b specific-volume fit from pressure and enthalpy (30 terms), evaluated by
    /// EvalVolPhB with VolPhBI and VolPhBJ as its powers.
    /// </summary>
    private static double[] VolPhB = new double[] { -2.25196934336318e-09, 1.40674363313486e-08, 2.3378408528056e-06, -3.31833715229001e-05, 0.00107956778514318, -0.271382067378863, 1.07202262490333, -0.853821329075382, -2.15214194340526e-05, 0.00076965608822273, -0.00431136580433864, 0.453342167309331, -0.507749535873652, -100.475154528389, -0.219201924648793, -3.21087965668917, 607.567815637771, 0.000557686450685932, 0.18749904002955, 0.00905368030448107, 0.285417173048685, 0.0329924030996098, 0.239897419685483, 4.82754995951394, -11.8035753702231, 0.169490044091791, -0.0179967222507787, 0.0371810116332674, -0.0536288335065096, 1.6069710109252 };
    private static double[] VolPhBJ = new double[] { 0d, 1d, 0d, 1d, 3d, 6d, 7d, 8d, 0d, 1d, 2d, 5d, 6d, 10d, 3d, 6d, 10d, 0d, 2d, 1d, 2d, 0d, 1d, 4d, 5d, 0d, 0d, 1d, 2d, 6d };
    private static double[] VolPhBI = new double[] { -12d, -12d, -8d, -8d, -8d, -8d, -8d, -8d, -6d, -6d, -6d, -6d, -6d, -6d, -4d, -4d, -4d, -3d, -3d, -2d, -2d, -1d, -1d, -1d, -1d, 0d, 1d, 1d, 2d, 2d };
    /// <summary>
    /// Subregion-a temperature fit from pressure and entropy (33 terms), evaluated by EvalTempPsA;
    /// its entropy powers in TempPsAJ reach 36.
    /// </summary>
    private static double[] TempPsA = new double[] { 1.50042008263875e+09, -1.59397258480424e+11, 0.000502181140217975, -67.2057767855466, 1450.58545404456, -8238.8953488889, -0.154852214233853, 11.2305046746695, -29.7000213482822, 4.38565132635495e+10, 0.00137837838635464, -2.97478527157462, 9.71777947349413e+12, -5.71527767052398e-05, 28830.794977842, -7.44428289262703e+13, 12.8017324848921, -368.275545889071, 6.64768904779177e+15, 0.044935925195888, -4.22897836099655, -0.240614376434179, -4.74341365254924, 0.72409399912611, 0.923874349695897, 3.99043655281015, 0.0384066651868009, -0.00359344365571848, -0.735196448821653, 0.188367048396131, 0.000141064266818704, -0.00257418501496337, 0.00123220024851555 };
    private static double[] TempPsAJ = new double[] { 28d, 32d, 4d, 10d, 12d, 14d, 5d, 7d, 8d, 28d, 2d, 6d, 32d, 0d, 14d, 32d, 6d, 10d, 36d, 1d, 4d, 1d, 6d, 0d, 1d, 4d, 0d, 0d, 3d, 2d, 0d, 1d, 2d };
    private static double[] TempPsAI = new double[] { -12d, -12d, -10d, -10d, -10d, -10d, -8d, -8d, -8d, -8d, -6d, -6d, -6d, -5d, -5d, -5d, -4d, -4d, -4d, -2d, -2d, -1d, -1d, 0d, 0d, 0d, 1d, 2d, 2d, 3d, 8d, 8d, 10d };
    /// <summary>
    /// Subregion-b temperature fit from pressure and entropy (28 terms), evaluated by EvalTempPsB.
    /// </summary>
    private static double[] TempPsB = new double[] { 0.52711170160166, -40.1317830052742, 153.020073134484, -2247.99398218827, -0.193993484669048, -1.40467557893768, 42.6799878114024, 0.752810643416743, 22.6657238616417, -622.873556909932, -0.660823667935396, 0.841267087271658, -25.3717501764397, 485.708963532948, 880.531517490555, 2.65015592794626e+06, -0.359287150025783, -656.991567673753, 2.41768149185367, 0.856873461222588, 0.655143675313458, -0.213535213206406, 0.00562974957606348, -3.16955725450471e+14, -0.000699997000152457, 0.0119845803210767, 1.93848122022095e-05, -2.15095749182309e-05 };
    private static double[] TempPsBJ = new double[] { 1d, 3d, 4d, 7d, 0d, 1d, 3d, 0d, 2d, 4d, 0d, 1d, 2d, 4d, 6d, 12d, 1d, 6d, 2d, 0d, 1d, 1d, 0d, 24d, 0d, 3d, 1d, 2d };
    private static double[] TempPsBI = new double[] { -12d, -12d, -12d, -12d, -8d, -8d, -8d, -6d, -6d, -6d, -5d, -5d, -5d, -5d, -5d, -4d, -3d, -3d, -2d, 0d, 2d, 3d, 4d, 5d, 6d, 8d, 12d, 14d };
    /// <summary>
    /// Subregion-a specific-volume fit from pressure and entropy (28 terms), evaluated by
    /// EvalVolPsA.
    /// </summary>
    private static double[] VolPsA = new double[] { 79.5544074093975, -2382.6124298459, 17681.3100617787, -0.00110524727080379, -15.3213833655326, 297.544599376982, -3.50315206871242e+07, 0.277513761062119, -0.523964271036888, -148011.182995403, 1.60014899374266e+06, 1.70802322663427e+12, 0.000246866996006494, 1.6532608479798, -0.118008384666987, 2.537986423559, 0.965127704669424, -28.2172420532826, 0.203224612353823, 1.10648186063513, 0.52612794845128, 0.277000018736321, 1.08153340501132, -0.0744127885357893, 0.0164094443541384, -0.0680468275301065, 0.025798857610164, -0.000145749861944416 };
    private static double[] VolPsAJ = new double[] { 10d, 12d, 14d, 4d, 8d, 10d, 20d, 5d, 6d, 14d, 16d, 28d, 1d, 5d, 2d, 4d, 3d, 8d, 1d, 2d, 0d, 1d, 3d, 0d, 0d, 2d, 2d, 0d };
    private static double[] VolPsAI = new double[] { -12d, -12d, -12d, -10d, -10d, -10d, -10d, -8d, -8d, -8d, -8d, -6d, -5d, -4d, -3d, -3d, -2d, -2d, -1d, -1d, 0d, 0d, 0d, 1d, 2d, 4d, 5d, 6d };
    /// <summary>
    /// Subregion-b specific-volume fit from pressure and entropy (31 terms), evaluated by
    /// EvalVolPsB.
    /// </summary>
    private static double[] VolPsB = new double[] { 5.91599780322238e-05, -0.00185465997137856, 0.0104190510480013, 0.0059864730203859, -0.771391189901699, 1.72549765557036, -0.000467076079846526, 0.0134533823384439, -0.0808094336805495, 0.508139374365767, 0.00128584643361683, -1.63899353915435, 5.86938199318063, -2.92466667918613, -0.00614076301499537, 5.76199014049172, -12.1613320606788, 1.67637540957944, -7.44135838773463, 0.0378168091437659, 4.01432203027688, 16.0279837479185, 3.17848779347728, -3.58362310304853, -1.15995260446827e+06, 0.199256573577909, -0.122270624794624, -19.1449143716586, -0.0150448002905284, 14.6407900162154, -3.2747778718823 };
    private static double[] VolPsBJ = new double[] { 0d, 1d, 2d, 3d, 5d, 6d, 0d, 1d, 2d, 4d, 0d, 1d, 2d, 3d, 0d, 1d, 2d, 3d, 1d, 0d, 1d, 2d, 3d, 4d, 12d, 0d, 1d, 2d, 0d, 2d, 2d };
    private static double[] VolPsBI = new double[] { -12d, -12d, -12d, -12d, -12d, -12d, -10d, -10d, -10d, -10d, -8d, -5d, -5d, -5d, -4d, -4d, -4d, -4d, -3d, -2d, -2d, -2d, -2d, -2d, -2d, 0d, 0d, 0d, 1d, 1d, 2d };
    /// <summary>
    /// Subregion-a pressure fit from enthalpy and entropy (33 terms), evaluated by EvalPressHsA.
    /// Unlike the other fits, every enthalpy power here in PressHsAI is zero or positive, so the
    /// sum never divides.
    /// </summary>
    private static double[] PressHsA = new double[] { 7.70889828326934, -26.0835009128688, 267.416218930389, 17.2221089496844, -293.54233214597, 614.135601882478, -61056.2757725674, -6.51272251118219e+07, 73591.9313521937, -1.16646505914191e+10, 35.5267086434461, -596.144543825955, -475.842430145708, 69.6781965359503, 335.674250377312, 25052.6809130882, 146997.380630766, 5.38069315091534e+19, 1.43619827291346e+21, 3.64985866165994e+19, -2547.41561156775, 2.40120197096563e+27, -3.93847464679496e+29, 1.47073407024852e+24, -4.26391250432059e+31, 1.94509340621077e+38, 6.66212132114896e+23, 7.06777016552858e+33, 1.75563621975576e+41, 1.08408607429124e+28, 7.30872705175151e+43, 1.5914584739887e+24, 3.77121605943324e+40 };
    private static double[] PressHsAJ = new double[] { 0d, 1d, 5d, 0d, 3d, 4d, 8d, 14d, 6d, 16d, 0d, 2d, 3d, 0d, 1d, 4d, 5d, 28d, 28d, 24d, 1d, 32d, 36d, 22d, 28d, 36d, 16d, 28d, 36d, 16d, 36d, 10d, 28d };
    private static double[] PressHsAI = new double[] { 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 3d, 3d, 3d, 4d, 4d, 4d, 4d, 5d, 6d, 7d, 8d, 10d, 10d, 14d, 18d, 20d, 22d, 22d, 24d, 28d, 28d, 32d, 32d };
    /// <summary>
    /// Subregion-b fit from enthalpy and entropy (35 terms), evaluated by EvalPressHsB. The sum it
    /// yields is the reciprocal of a scaled pressure, which PressHsBRegion inverts.
    /// </summary>
    private static double[] PressHsB = new double[] { 1.25244360717979e-13, -0.0126599322553713, 5.06878030140626, 31.7847171154202, -391041.161399932, -9.75733406392044e-11, -18.6312419488279, 510.973543414101, 373847.005822362, 2.99804024666572e-08, 20.0544393820342, -4.98030487662829e-06, -10.230180636003, 55.2819126990325, -206.211367510878, -7940.12232324823, 7.82248472028153, -58.6544326902468, 3550.73647696481, -0.000115303107290162, -1.75092403171802, 257.98168774816, -727.048374179467, 0.000121644822609198, 0.0393137871762692, 0.00704181005909296, -82.910820069811, -0.26517881813125, 13.7531682453991, -52.2394090753046, 2405.56298941048, -22736.1631268929, 89074.6343932567, -2.39234565822486e+07, 5.68795808129714e+09 };
    private static double[] PressHsBJ = new double[] { 2d, 10d, 12d, 14d, 20d, 2d, 10d, 14d, 18d, 2d, 8d, 2d, 6d, 7d, 8d, 10d, 4d, 5d, 8d, 1d, 3d, 5d, 6d, 0d, 1d, 0d, 3d, 0d, 1d, 0d, 1d, 1d, 1d, 3d, 7d };
    private static double[] PressHsBI = new double[] { -12d, -12d, -12d, -12d, -12d, -10d, -10d, -10d, -10d, -8d, -8d, -6d, -6d, -6d, -6d, -5d, -4d, -4d, -4d, -3d, -3d, -3d, -3d, -2d, -2d, -1d, 0d, 2d, 2d, 5d, 6d, 8d, 10d, 14d, 14d };

    /// <summary>
    /// Takes pressure in h and temperature in p, finds the density whose BuildState pressure
    /// matches, and returns that state. Every entry point reuses the names h and p for its own
    /// input pair, so their roles are stated per method.
    /// </summary>
    internal static SteamState StateFromPressure(double h, double p)
    {
        double s = 0;
        // Above 22064000, the upper density limit rises from 574.69 to 762.33. The float literal
        // holds 22064000 exactly, so the test behaves as it would with a double.
        if (h > 22064000f)
        {
            s = DensityFromPressureHigh(h, p);
        }
        else
        {
            s = DensityFromPressureLow(h, p);
        }
        // BuildState takes density first and temperature second.
        SteamState d = BuildState(s, p);
        // The requested pressure replaces the one BuildState recomputed, so callers see their own
        // input rather than the solver's near-match.
        d.Pressure = h;
        return d;
    }
    /// <summary>
    /// Takes pressure in h and enthalpy in p. The backward fits give a starting density and
    /// temperature, which IteratePressureEnthalpy refines until pressure and enthalpy both agree to
    /// about one part in 10⁹.
    /// </summary>
    internal static SteamState StateFromPressureEnthalpy(double h, double p)
    {
        // Only the Density and Temperature of this starting state are passed on to the iterator.
        SteamState tm = StateByRegionPressure(h, p);
        tm = IteratePressureEnthalpy(h, p, tm.Density, tm.Temperature);
        // The returned state carries its own computed pressure and enthalpy; these two lines
        // replace them with the inputs.
        tm.Pressure = h;
        tm.Enthalpy = p;
        return tm;
    }
    /// <summary>
    /// Takes pressure in h and entropy in p. It uses the same two-stage scheme as
    /// StateFromPressureEnthalpy, with the pressure–entropy fits and IteratePressureEntropy.
    /// </summary>
    internal static SteamState StateFromPressureEntropy(double h, double p)
    {
        SteamState am = StateByRegionPressureEntropy(h, p);
        am = IteratePressureEntropy(h, p, am.Density, am.Temperature);
        am.Pressure = h;
        am.Entropy = p;
        return am;
    }
    /// <summary>
    /// Takes pressure in h and specific volume in p. Density is fixed at 1/p, so only temperature
    /// is unknown and a one-dimensional solve suffices.
    /// </summary>
    internal static SteamState StateFromPressureVolume(double h, double p)
    {
        // A volume of zero gives an infinite density here.
        double tt = 1F / p;
        // Example: p = 0.002 gives tt = 500, and the solver varies temperature with density held
        // at 500.
        double s = TemperatureFromPressureDensity(h, tt);
        SteamState d = BuildState(tt, s);
        d.Pressure = h;
        return d;
    }
    /// <summary>
    /// Takes temperature in h and enthalpy in p, solves for density between 0.0001 and 765, and
    /// stores the input enthalpy over the computed one.
    /// </summary>
    internal static SteamState StateFromTemperatureEnthalpy(double h, double p)
    {
        double s = DensityFromTemperatureEnthalpy(h, p);
        SteamState d = BuildState(s, h);
        d.Enthalpy = p;
        return d;
    }
    /// <summary>
    /// Takes temperature in h and entropy in p; it mirrors StateFromTemperatureEnthalpy, with
    /// EntropyDifference as the residual.
    /// </summary>
    internal static SteamState StateFromTemperatureEntropy(double h, double p)
    {
        double s = DensityFromTemperatureEntropy(h, p);
        SteamState d = BuildState(s, h);
        d.Entropy = p;
        return d;
    }
    /// <summary>
    /// Takes temperature in h and specific volume in p. Density and temperature are BuildState's
    /// own inputs, so no solving is needed and every field comes straight from φ.
    /// </summary>
    internal static SteamState StateFromTemperatureVolume(double h, double p)
    {
        double tt = 1F / p;
        return BuildState(tt, h);
    }
    /// <summary>
    /// Takes enthalpy in h and entropy in p. StateByRegionEntropy estimates pressure from the two
    /// inputs, then density and temperature from that pressure and the enthalpy.
    /// IterateEnthalpyEntropy then refines density and temperature.
    /// </summary>
    internal static SteamState StateFromEnthalpyEntropy(double h, double p)
    {
        SteamState tm = StateByRegionEntropy(h, p);
        tm = IterateEnthalpyEntropy(h, p, tm.Density, tm.Temperature);
        tm.Enthalpy = h;
        tm.Entropy = p;
        return tm;
    }
    /// <summary>
    /// Takes specific volume in h and enthalpy in p. Density 1/h is fixed, and temperature is
    /// solved between 623.15 and 863.15.
    /// </summary>
    internal static SteamState StateFromVolumeEnthalpy(double h, double p)
    {
        double tt = 1F / h;
        double s = TemperatureFromDensityEnthalpy(tt, p);
        SteamState d = BuildState(tt, s);
        d.Enthalpy = p;
        return d;
    }
    /// <summary>
    /// Takes specific volume in h and entropy in p; it works like StateFromVolumeEnthalpy but with
    /// the entropy residual.
    /// </summary>
    internal static SteamState StateFromVolumeEntropy(double h, double p)
    {
        double tt = 1F / h;
        double s = TemperatureFromDensityEntropy(tt, p);
        SteamState d = BuildState(tt, s);
        d.Entropy = p;
        // The input volume is written back, so the field holds the caller's exact value rather
        // than 1/(1/h), which can differ in the last bit.
        d.SpecificVolume = h;
        return d;
    }
    /// <summary>
    /// Residual for solving density: h is the trial density, p the fixed temperature and s the
    /// target pressure. It is zero when BuildState reproduces the target, and every call costs one
    /// full 40-term evaluation.
    /// </summary>
    private static double PressureDifference(double h, double p, double s)
    {
        SteamState tm = BuildState(h, p);
        return tm.Pressure - s;
    }
    /// <summary>
    /// Same pressure residual with the roles of h and p exchanged: h is the trial temperature and p
    /// the fixed density, so the solver varies temperature instead.
    /// </summary>
    private static double PressureDifferenceSwapped(double h, double p, double s)
    {
        SteamState tm = BuildState(p, h);
        return tm.Pressure - s;
    }
    /// <summary>
    /// Enthalpy residual with h as the trial density, p as the fixed temperature and s as the
    /// target enthalpy.
    /// </summary>
    private static double EnthalpyDifference(double h, double p, double s)
    {
        SteamState tm = BuildState(h, p);
        return tm.Enthalpy - s;
    }
    /// <summary>
    /// Entropy residual with h as the trial density, p as the fixed temperature and s as the target
    /// entropy.
    /// </summary>
    private static double EntropyDifference(double h, double p, double s)
    {
        SteamState tm = BuildState(h, p);
        return tm.Entropy - s;
    }
    /// <summary>
    /// Enthalpy residual with h as the trial temperature and p as the fixed density.
    /// </summary>
    private static double EnthalpyDifferenceSwapped(double h, double p, double s)
    {
        SteamState tm = BuildState(p, h);
        return tm.Enthalpy - s;
    }
    /// <summary>
    /// Entropy residual with h as the trial temperature and p as the fixed density.
    /// </summary>
    private static double EntropyDifferenceSwapped(double h, double p, double s)
    {
        SteamState tm = BuildState(p, h);
        return tm.Entropy - s;
    }
    /// <summary>
    /// Density for pressure h and temperature p when the pressure is above 22064000. v1 and v2 are
    /// the lower and upper density limits handed to NumericSolver.Solve, with tolerance 1E-18.
    /// </summary>
    private static double DensityFromPressureHigh(double h, double p)
    {
        double v1 = 113.62433067069826;
        double v2 = 762.3345577040091;
        return NumericSolver.Solve(PressureDifference, p, h, v1, v2, 1E-18);
    }
    /// <summary>
    /// Density solve for pressures at or below 22064000; it shares its lower limit with
    /// DensityFromPressureHigh but stops at 574.69.
    /// </summary>
    private static double DensityFromPressureLow(double h, double p)
    {
        double v1 = 113.62433067069826;
        double v2 = 574.6896860120479;
        return NumericSolver.Solve(PressureDifference, p, h, v1, v2, 1E-18);
    }
    /// <summary>
    /// Temperature for pressure h and density p. The lower limit is fixed at 623.15, while the
    /// upper comes from SteamFormulas.BoundaryTemperatureFromPressure(h), so the search window
    /// moves with the pressure.
    /// </summary>
    private static double TemperatureFromPressureDensity(double h, double p)
    {
        double v1 = 623.15;
        double v2 = SteamFormulas.BoundaryTemperatureFromPressure(h);
        return NumericSolver.Solve(PressureDifferenceSwapped, p, h, v1, v2, 1E-18);
    }
    /// <summary>
    /// Density for temperature h and enthalpy p, searched between 0.0001 and 765.
    /// </summary>
    private static double DensityFromTemperatureEnthalpy(double h, double p)
    {
        double v1 = 0.0001;
        double v2 = 765;
        return NumericSolver.Solve(EnthalpyDifference, h, p, v1, v2, 1E-18);
    }
    /// <summary>
    /// Same density window as DensityFromTemperatureEnthalpy, written inline, with the entropy
    /// residual.
    /// </summary>
    private static double DensityFromTemperatureEntropy(double h, double p)
    {
        return NumericSolver.Solve(EntropyDifference, h, p, 0.0001, 765, 1E-18);
    }
    /// <summary>
    /// Temperature for density h and enthalpy p, searched between 623.15 and 863.15.
    /// </summary>
    private static double TemperatureFromDensityEnthalpy(double h, double p)
    {
        double v1 = 623.15;
        double v2 = 863.15;
        return NumericSolver.Solve(EnthalpyDifferenceSwapped, h, p, v1, v2, 1E-18);
    }
    /// <summary>
    /// Temperature for density h and entropy p, in the same 623.15–863.15 window.
    /// </summary>
    private static double TemperatureFromDensityEntropy(double h, double p)
    {
        double v1 = 623.15;
        double v2 = 863.15;
        return NumericSolver.Solve(EntropyDifferenceSwapped, h, p, v1, v2, 1E-18);
    }
    /// <summary>
    /// Two-variable Newton search: h is the target pressure, p the target enthalpy, s the starting
    /// density and v the starting temperature. Each pass builds the state at (s, v) and stops if
    /// both misses are within tolerance. Otherwise it estimates four partial derivatives by forward
    /// differences, solves the 2×2 system for a step, damps it and repeats. It returns the
    /// converged state, the best state once progress stalls, or calls ErrorThrower after too many
    /// passes.
    /// </summary>
    private static SteamState IteratePressureEnthalpy(double h, double p, double s, double v)
    {
        int tt = 0;
        // Tolerances are relative, 1e-9 of each target's magnitude. Example: targets 25e6 and 2e6
        // give v1 = 0.025 and v2 = 0.002. A target of zero makes its tolerance zero, which the
        // strict < test below can never meet.
        double v1 = 0.000000001 * Math.Abs(h);
        double v2 = 0.000000001 * Math.Abs(p);
        double v3 = v1 * v2;
        // s1 is the "best so far" threshold, set to 1e12·v1·v2. A pass is recorded only below it,
        // so a first guess whose misses multiply to more than that records nothing, and tm is then
        // still null when the stall exit uses it.
        double s1 = v3 * 1000000000000;
        SteamState tm = null;
        // Counts passes since the best-so-far product last improved; it only advances once tt
        // exceeds 3.
        int ss = 0;
        //  set up for iteration
        double delt = 0.001;
        double delv = 0.001;
        // u1 caps a Newton step at 10 % of the current temperature, and u2 caps one at 40 % of the
        // current density.
        double u1 = 0.1, u2 = 0.4;
        while (true)
        {
            SteamState cm = BuildState(s, v);
            // IterationCount records how many updates were made before this evaluation.
            cm.IterationCount = tt;
            // hmid and pmid are the pressure and enthalpy at the current guess; dh and dp are what
            // remains to reach the targets.
            double hmid = cm.Pressure;
            double pmid = cm.Enthalpy;
            double dh = h - hmid;
            double dp = p - pmid;
            //  Have we found the answer ?
            if (Math.Abs(dh) < v1 && Math.Abs(dp) < v2)
            {
                return cm;
            }
            // The best state is ranked by the product of the two misses, so a pass that nearly
            // hits one target but misses the other widely can still win. Recording a new best
            // resets the stall count.
            if (Math.Abs(dh * dp) < s1)
            {
                s1 = Math.Abs(dh * dp);
                ss = 0;
                tm = cm;
            }
            // From the pass with tt = 4 on, each pass adds one to ss, and a new best resets it to
            // 0 just before that increment. Traced: a best found at tt = 5 leaves ss = 1; no gain
            // at tt = 6, 7 and 8 gives 2, 3 and 4. The pass at tt = 8 then returns the best state,
            // with IterationCount 8.
            if (tt > 3)
            {
                ss++;
                if (ss > 3)
                {
                    tm.IterationCount = tt;
                    return tm;
                }
            }
            //  if not, find an improved guess
            double dv = -v * delv;
            //  keep v above the lower temperature limit
            if (v + dv < 273.15)
            {
                dv = -dv;
            }
            // Density is stepped up by 0.1 %, or down by the same amount if the step would take it
            // past 100000000.
            double ds = s * delt;
            if (s + ds > 100000000)
            {
                ds = -ds;
            }
            // Two extra BuildState calls: tm1 changes only temperature and tm2 only density. Their
            // differences from the current state are the Jacobian columns, each still multiplied
            // by its own trial step.
            SteamState tm1 = BuildState(s, v + dv);
            double dhdv = tm1.Pressure - hmid;
            double dpdv = tm1.Enthalpy - pmid;
            SteamState tm2 = BuildState(s + ds, v);
            double dhds = tm2.Pressure - hmid;
            double dpds = tm2.Enthalpy - pmid;
            //  change in h and p
            dv = dv * (dp * dhds - dh * dpds) / (dpdv * dhds - dhdv * dpds);
            ds = ds * (dpdv * dh - dhdv * dp) / (dpdv * dhds - dhdv * dpds);
            //  but restrict change to within reasonable limits
            double test1 = u1 * v;
            double test2 = Math.Abs(dv);
            if (test2 > test1)
            {
                dv = dv * test1 / test2;
            }
            double test11 = u2 * s;
            double test22 = Math.Abs(ds);
            if (test22 > test11)
            {
                ds = ds * test11 / test22;
            }
            //  change v and s
            v = v + dv;
            s = s + ds;
            tt = tt + 1;
            // After the 21st update (tt = 21), the search hands off to
            // ErrorThrower.ThrowUnknownKind, so at most 21 states are evaluated at the top of the
            // loop.
            if (tt > 20)
            {
                ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit2x_getpT_VH);
            }
        }   //  go back and do another iteration
    }
    /// <summary>
    /// Same Newton search as IteratePressureEnthalpy, with entropy as the second target: h is the
    /// target pressure, p the target entropy, s the starting density and v the starting
    /// temperature. Only the property read from each BuildState differs, so changes to the step or
    /// stall rules belong in all three iterators.
    /// </summary>
    private static SteamState IteratePressureEntropy(double h, double p, double s, double v)
    {
        int tt = 0;
        double v1 = 0.000000001 * Math.Abs(h);
        double v2 = 0.000000001 * Math.Abs(p);
        double v3 = v1 * v2;
        // Best-so-far threshold of 1e-6·|h|·|p|. Example: targets 25e6 and 4400 give s1 = 1.1e5,
        // and a first guess whose misses multiply to more than that is never recorded as best.
        double s1 = v3 * 1000000000000;
        SteamState tm = null;
        int ss = 0;
        //  set up for iteration
        double delt = 0.001;
        double delv = 0.001;
        double u1 = 0.1, u2 = 0.4;
        while (true)
        {
            SteamState cm = BuildState(s, v);
            cm.IterationCount = tt;
            double hmid = cm.Pressure;
            // pmid is the entropy here, so dp is an entropy miss and v2 an entropy tolerance.
            double pmid = cm.Entropy;
            double dh = h - hmid;
            double dp = p - pmid;
            //  Have we found the answer ?
            if (Math.Abs(dh) < v1 && Math.Abs(dp) < v2)
            {
                return cm;
            }
            if (Math.Abs(dh * dp) < s1)
            {
                s1 = Math.Abs(dh * dp);
                ss = 0;
                tm = cm;
            }
            if (tt > 3)
            {
                ss++;
                if (ss > 3)
                {
                    tm.IterationCount = tt;
                    return tm;
                }
            }
            //  if not, find an improved guess
            double dv = -v * delv;
            //  keep v above the lower temperature limit
            if (v + dv < 273.15)
            {
                dv = -dv;
            }
            double ds = s * delt;
            if (s + ds > 100000000)
            {
                ds = -ds;
            }
            // Temperature and density are perturbed separately, giving the columns of the
            // pressure–entropy Jacobian.
            SteamState tm1 = BuildState(s, v + dv);
            double dhdv = tm1.Pressure - hmid;
            double dpdv = tm1.Entropy - pmid;
            SteamState tm2 = BuildState(s + ds, v);
            double dhds = tm2.Pressure - hmid;
            double dpds = tm2.Entropy - pmid;
            //  change in h and p
            dv = dv * (dp * dhds - dh * dpds) / (dpdv * dhds - dhdv * dpds);
            ds = ds * (dpdv * dh - dhdv * dp) / (dpdv * dhds - dhdv * dpds);
            //  but restrict change to within reasonable limits
            double test1 = u1 * v;
            double test2 = Math.Abs(dv);
            if (test2 > test1)
            {
                dv = dv * test1 / test2;
            }
            double test11 = u2 * s;
            double test22 = Math.Abs(ds);
            if (test22 > test11)
            {
                ds = ds * test11 / test22;
            }
            //  change v and s
            v = v + dv;
            s = s + ds;
            tt = tt + 1;
            if (tt > 20)
            {
                ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit2x_getpT_VH);
            }
        }   //  go back and do another iteration
    }
    /// <summary>
    /// Newton search for a given enthalpy h and entropy p, varying density s and temperature v.
    /// Neither target is a BuildState input, so both Jacobian rows come from finite differences of
    /// derived properties.
    /// </summary>
    private static SteamState IterateEnthalpyEntropy(double h, double p, double s, double v)
    {
        int tt = 0;
        double v1 = 0.000000001 * Math.Abs(h);
        double v2 = 0.000000001 * Math.Abs(p);
        double v3 = v1 * v2;
        double s1 = v3 * 1000000000000;
        SteamState tm = null;
        int ss = 0;
        //  set up for iteration
        double delt = 0.001;
        double delv = 0.001;
        double u1 = 0.1, u2 = 0.4;
        while (true)
        {
            SteamState cm = BuildState(s, v);
            cm.IterationCount = tt;
            // hmid is the enthalpy and pmid the entropy in this search.
            double hmid = cm.Enthalpy;
            double pmid = cm.Entropy;
            double dh = h - hmid;
            double dp = p - pmid;
            //  Have we found the answer ?
            if (Math.Abs(dh) < v1 && Math.Abs(dp) < v2)
            {
                return cm;
            }
            if (Math.Abs(dh * dp) < s1)
            {
                s1 = Math.Abs(dh * dp);
                ss = 0;
                tm = cm;
            }
            if (tt > 3)
            {
                ss++;
                if (ss > 3)
                {
                    tm.IterationCount = tt;
                    return tm;
                }
            }
            //  if not, find an improved guess
            double dv = -v * delv;
            //  keep v above the lower temperature limit
            if (v + dv < 273.15)
            {
                dv = -dv;
            }
            double ds = s * delt;
            if (s + ds > 100000000)
            {
                ds = -ds;
            }
            SteamState tm1 = BuildState(s, v + dv);
            double dhdv = tm1.Enthalpy - hmid;
            double dpdv = tm1.Entropy - pmid;
            SteamState tm2 = BuildState(s + ds, v);
            double dhds = tm2.Enthalpy - hmid;
            double dpds = tm2.Entropy - pmid;
            //  change in h and p
            dv = dv * (dp * dhds - dh * dpds) / (dpdv * dhds - dhdv * dpds);
            ds = ds * (dpdv * dh - dhdv * dp) / (dpdv * dhds - dhdv * dpds);
            //  but restrict change to within reasonable limits
            double test1 = u1 * v;
            double test2 = Math.Abs(dv);
            if (test2 > test1)
            {
                dv = dv * test1 / test2;
            }
            double test11 = u2 * s;
            double test22 = Math.Abs(ds);
            if (test22 > test11)
            {
                ds = ds * test11 / test22;
            }
            //  change v and s
            v = v + dv;
            s = s + ds;
            tt = tt + 1;
            if (tt > 20)
            {
                ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit2x_getpT_VH);
            }
        }   //  go back and do another iteration
    }
    internal static SteamState BuildState(double h, double p)
    {
        // Example: density 322 gives t = 1, and density 500 gives about 1.553.
        double t = h / 322;
        // Temperature must be nonzero. 647.096 gives v = 1, and 700 gives about 0.9244.
        double v = 647.096 / p;
        // Powers of τ reused by the branches below; setting s = v25 gives vs = τ²⁶ for the terms
        // with J = 26.
        double v2 = v * v;
        double v3 = v2 * v;
        double v5 = v3 * v2;
        double v10 = v5 * v5;
        double v11 = v10 * v;
        double v15 = v10 * v5;
        double v25 = v15 * v10;
        // Starting values r = 1/δ and s = 1/τ make tr and vs equal 1, the powers the first terms
        // need, since they have I = 0 and J = 0.
        double r = 1 / t;
        double s = 1 / v;
        // Entry 0 adds n0·ln δ to φ, n0/δ to φ_δ and nothing to φ_τ. A density of zero makes ln δ
        // = −∞ and 1/δ infinite.
        double g = Coefficients[0] * Math.Log(t);
        double gt = Coefficients[0] * r;
        double gp = 0;
        // Terms 1–9. At i = 4 (J = 7), s becomes τ·τ⁵ = τ⁶ and vs = τ⁷, while r stays 1/δ. That
        // term adds n4·τ⁷ to φ, 0 to φ_δ and 7·n4·τ⁶ to φ_τ.
        for (int i = 1; i <= 9; ++i)
        {
            if (i == 8)
            {
                r = 1;
            }
            if (i < 5)
            {
                if (i == 2)
                {
                    s = 1;
                }
                else if (i == 3)
                {
                    s = v;
                }
                else if (i == 4)
                {
                    s *= v5;
                }
            }
            else
            {
                if (i == 5)
                {
                    s *= v3;
                }
                else if (i == 6)
                {
                    s = v11;
                }
                else if (i == 7)
                {
                    s *= v11;
                }
                else if (i == 8)
                {
                    s = v;
                }
                else if (i == 9)
                {
                    s = v5;
                }
            }
            double tr = r * t;
            double vs = s * v;
            // Adds the φ term n·δ^I·τ^J.
            g += Coefficients[i] * tr * vs;
            // Adds the φ_δ term n·I·δ^(I−1)·τ^J; r already holds δ^(I−1), so no division by δ
            // happens here.
            gt += Coefficients[i] * DensityExponents[i] * r * vs;
            // Adds the φ_τ term n·δ^I·J·τ^(J−1), with s serving as τ^(J−1).
            gp += Coefficients[i] * tr * TauExponents[i] * s;
        }
        // Terms 10–19, same scheme. r becomes δ at i = 12 (I = 2) and δ² at i = 18 (I = 3), and s
        // = 1/τ at those two indices gives their J = 0.
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 12)
            {
                r = t;
            }
            else if (i == 18)
            {
                r *= t;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    s = v15 / v;
                }
                else if (i == 11)
                {
                    s *= v2;
                }
                else if (i == 12)
                {
                    s = 1 / v;
                }
                else if (i == 13)
                {
                    s = v;
                }
                else if (i == 14)
                {
                    s = v5;
                }
            }
            else
            {
                if (i == 15)
                {
                    s *= v;
                }
                else if (i == 16)
                {
                    s *= v15;
                }
                else if (i == 17)
                {
                    s = v25;
                }
                else if (i == 18)
                {
                    s = 1 / v;
                }
                else if (i == 19)
                {
                    s = v;
                }
            }
            double tr = r * t;
            double vs = s * v;
            g += Coefficients[i] * tr * vs;
            gt += Coefficients[i] * DensityExponents[i] * r * vs;
            gp += Coefficients[i] * tr * TauExponents[i] * s;
        }  // next i
        // Terms 20–29: the δ power rises at i = 23 (I = 4) and at i = 27 (I = 5).
        for (int i = 20; i <= 29; ++i)
        {
            if (i == 23)
            {
                r *= t;
            }
            else if (i == 27)
            {
                r *= t;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    s = v3;
                }
                else if (i == 21)
                {
                    s = v15;
                }
                else if (i == 22)
                {
                    s = v25;
                }
                else if (i == 23)
                {
                    s = 1 / v;
                }
                else if (i == 24)
                {
                    s = v;
                }
            }
            else
            {
                if (i == 25)
                {
                    s *= v2;
                }
                else if (i == 26)
                {
                    s = v25;
                }
                else if (i == 27)
                {
                    s = 1;
                }
                else if (i == 28)
                {
                    s = v2;
                }
                else if (i == 29)
                {
                    s = v25;
                }
            }
            double tr = r * t;
            double vs = s * v;
            g += Coefficients[i] * tr * vs;
            gt += Coefficients[i] * DensityExponents[i] * r * vs;
            gp += Coefficients[i] * tr * TauExponents[i] * s;
        }
        // Terms 30–39: most have J = 26 (s = τ²⁵), and the δ power climbs to 11 by i = 39.
        for (int i = 30; i <= 39; ++i)
        {
            if (i == 30)
            {
                r *= t;
            }
            else if (i == 33)
            {
                r *= t;
            }
            else if (i == 34)
            {
                r *= t;
            }
            else if (i == 35)
            {
                r *= t;
            }
            else if (i == 37)
            {
                r *= t;
            }
            else if (i == 39)
            {
                r *= t;
            }
            if (i < 35)
            {
                if (i == 30)
                {
                    s = 1 / v;
                }
                else if (i == 31)
                {
                    s = v;
                }
                else if (i == 32)
                {
                    s = v25;
                }
                else if (i == 33)
                {
                    s = v;
                }
                else if (i == 34)
                {
                    s = v25;
                }
            }
            else
            {
                if (i == 35)
                {
                    s = v;
                }
                else if (i == 36)
                {
                    s = v25;
                }
                else if (i == 37)
                {
                    s = 1 / v;
                }
                else if (i == 38)
                {
                    s = 1;
                }
                else if (i == 39)
                {
                    s = v25;
                }
            }
            double tr = r * t;
            double vs = s * v;
            g += Coefficients[i] * tr * vs;
            gt += Coefficients[i] * DensityExponents[i] * r * vs;
            gp += Coefficients[i] * tr * TauExponents[i] * s;
        }
        // The state keeps δ, τ, φ, φ_δ and φ_τ beside the properties. The Calc methods work from
        // these stored values instead of re-summing.
        SteamState d = new SteamState();
        d.RegionCode = 3;
        // Pressure = ρ·461.526·T·δ·φ_δ, with h as ρ and p as T.
        d.Pressure = h * 461.526 * p * t * gt;
        d.Temperature = p;
        // Enthalpy = 461.526·T·(τφ_τ + δφ_δ).
        d.Enthalpy = 461.526 * p * (v * gp + t * gt);
        // Entropy = 461.526·(τφ_τ − φ); temperature appears only through τ.
        d.Entropy = 461.526 * (v * gp - g);
        d.SpecificVolume = 1 / h;
        d.Density = h;
        // Every state built here gets Quality −1 and RegionCode 3.
        d.Quality = -1;
        // PressureRatio receives δ and ReducedInverseTemperature receives τ; the second-derivative
        // helpers read them back under these names.
        d.PressureRatio = t;
        d.ReducedInverseTemperature = v;
        d.Residual = g;
        d.ResidualPressureDerivative = gt;
        d.ResidualTauDerivative = gp;
        return d;
    }
    /// <summary>
    /// Starting guess for pressure h and enthalpy p. Temperature and specific volume come from the
    /// backward fits, with the subregion chosen by comparing the enthalpy with
    /// SteamFormulas.PolynomialEnthalpyFromPressure(h).
    /// </summary>
    internal static SteamState StateByRegionPressure(double h, double p)
    {
        double t = TemperatureFromPressureEnthalpy(h, p);
        double v = VolumeFromPressureEnthalpy(h, p);
        double v1 = 1 / v;
        // Temperature is held to the range 273.15–2273.15 before it reaches BuildState.
        if (t < 273.15) t = 273.15;
        if (t > 2273.15) t = 2273.15;
        if (v < SteamConstants.ChartMinimumVolume) v = SteamConstants.ChartMinimumVolume;
        if (v > SteamConstants.ChartMaximumVolume) v = SteamConstants.ChartMaximumVolume;
        // BuildState gets density v1 and temperature t. The inputs then replace the computed
        // pressure and enthalpy, so only Density and Temperature carry the guess the iterators
        // use.
        SteamState tm = BuildState(v1, t);
        tm.Pressure = h;
        tm.Enthalpy = p;
        return tm;
    }
    /// <summary>
    /// Enthalpy at or below SteamFormulas.PolynomialEnthalpyFromPressure(h) selects the subregion-a
    /// fit, and anything above it the subregion-b fit.
    /// </summary>
    private static double TemperatureFromPressureEnthalpy(double h, double p)
    {
        double t = 0;
        if (p <= SteamFormulas.PolynomialEnthalpyFromPressure(h))
        {
            t = TempPhARegion(h, p);
        }
        else
        {
            t = TempPhBRegion(h, p);
        }
        return t;
    }
    /// <summary>
    /// Same subregion test as TemperatureFromPressureEnthalpy, so the volume and temperature
    /// estimates come from the same subregion.
    /// </summary>
    private static double VolumeFromPressureEnthalpy(double h, double p)
    {
        double t = 0;
        if (p <= SteamFormulas.PolynomialEnthalpyFromPressure(h))
        {
            t = VolPhARegion(h, p);
        }
        else
        {
            t = VolPhBRegion(h, p);
        }
        return t;
    }
    /// <summary>
    /// The shifted pressure is π = h/100000000 + 0.24 and the shifted enthalpy is η = p/2300000 −
    /// 0.615; the sum times 760 is the temperature. The float divisor holds 100000000 exactly.
    /// </summary>
    private static double TempPhARegion(double h, double p)
    {
        double hs = h / 100000000f + 0.24;
        double hp = p / 2300000 - 0.615;
        double t = 0;
        EvalTempPhA(hs, hp, out t);
        t *= 760;
        return t;
    }
    private static void EvalTempPhA(double h, double p, out double s)
    {
        // Names here do not match powers: h4 = h3·h3 is h⁶ and h8 is h¹², while p4 and p8 are true
        // fourth and eighth powers.
        double h2 = h * h;
        double h3 = h2 * h;
        double h4 = h3 * h3;
        double h8 = h4 * h4;
        double p2 = p * p;
        double p4 = p2 * p2;
        double p8 = p4 * p4;
        // The most negative pressure exponent is −12, so tm starts at 1/h8, π⁻¹², and multiplies
        // upward as the table exponent rises. A π of zero gives infinity.
        double tm = 1 / h8;
        s = 0;
        double tp = 1;
        // tm tracks the pressure power TempPhAI[i] and tp the enthalpy power TempPhAJ[i], each
        // multiplied or reset where the power changes. Example: i = 4 has I = −12 and J = 14, so
        // tm stays h⁻¹² and tp goes from p⁶ to p⁶·p⁸ = p¹⁴.
        for (int i = 0; i < 10; ++i)
        {
            if (i == 8)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p;
                }
                else if (i == 2)
                {
                    tp = p2;
                }
                else if (i == 3)
                {
                    tp *= p4;
                }
                else if (i == 4)
                {
                    tp *= p8;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp *= p2;
                }
                else if (i == 6)
                {
                    tp *= p4;
                }
                else if (i == 7)
                {
                    tp *= p2;
                }
                else if (i == 8)
                {
                    tp = p;
                }
                else if (i == 9)
                {
                    tp *= p4;
                }
            }
            s = s + TempPhA[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 11)
            {
                tm *= h2;
            }
            else if (i == 15)
            {
                tm *= h3;
            }
            else if (i == 16)
            {
                tm *= h2;
            }
            else if (i == 17)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = p8 * p4;
                }
                else if (i == 11)
                {
                    tp = 1;
                }
                else if (i == 12)
                {
                    tp = p2;
                }
                else if (i == 13)
                {
                    tp = p4;
                }
                else if (i == 14)
                {
                    tp = p8 * p2;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p2;
                }
                else if (i == 16)
                {
                    tp = 1;
                }
                else if (i == 17)
                {
                    tp = p;
                }
                else if (i == 18)
                {
                    tp *= p2;
                }
                else if (i == 19)
                {
                    tp = p4;
                }
            }
            s = s + TempPhA[i] * tm * tp;
        }  // next i
        // Terms 20–30 reach non-negative pressure powers: tm is reset to 1 at i = 22 (I = 0). At i
        // = 29, tm *= h4 takes h⁴ to h¹⁰, because h4 holds h⁶.
        for (int i = 20; i <= 30; ++i)
        {
            if (i == 20)
            {
                tm *= h;
            }
            else if (i == 22)
            {
                tm = 1;
            }
            else if (i == 24)
            {
                tm = h;
            }
            else if (i == 25)
            {
                tm = h3;
            }
            else if (i == 27)
            {
                tm *= h;
            }
            else if (i == 29)
            {
                tm *= h4;
            }
            else if (i == 30)
            {
                tm *= h2;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = 1;
                }
                else if (i == 21)
                {
                    tp = p2;
                }
                else if (i == 22)
                {
                    tp = 1;
                }
                else if (i == 23)
                {
                    tp = p;
                }
                else if (i == 24)
                {
                    tp = p;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = 1;
                }
                else if (i == 26)
                {
                    tp = p;
                }
                else if (i == 27)
                {
                    tp = 1;
                }
                else if (i == 28)
                {
                    tp = p2 * p;
                }
                else if (i == 29)
                {
                    tp = p4;
                }
                else if (i == 30)
                {
                    tp *= p;
                }
            }
            s = s + TempPhA[i] * tm * tp;
        }
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.298 and the shifted enthalpy p/2800000 − 0.72; the
    /// sum times 860 is the temperature.
    /// </summary>
    private static double TempPhBRegion(double h, double p)
    {
        double hs = h / 100000000 + 0.298;
        double hp = p / 2800000 - 0.72;
        double t = 0;
        EvalTempPhB(hs, hp, out t);
        t *= 860;
        return t;
    }
    private static void EvalTempPhB(double h, double p, out double s)
    {
        double h2 = h * h;
        double h3 = h2 * h;
        double h4 = h3 * h3;
        double h8 = h4 * h4;
        double p2 = p * p;
        double p4 = p2 * p2;
        double p8 = p4 * p4;
        // tm starts at h⁻¹² (h8 here is h¹²) to match TempPhBI[0] = −12, and tp starts at the
        // enthalpy power 0.
        double tm = 1 / h8;
        s = 0;
        double tp = 1;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 2)
            {
                tm *= h2;
            }
            else if (i == 7)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p;
                }
                else if (i == 2)
                {
                    tp = 1;
                }
                else if (i == 3)
                {
                    tp = p;
                }
                else if (i == 4)
                {
                    tp *= p4;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp = p8 * p2;
                }
                else if (i == 6)
                {
                    tp *= p2;
                }
                else if (i == 7)
                {
                    tp = 1;
                }
                else if (i == 8)
                {
                    tp = p;
                }
                else if (i == 9)
                {
                    tp = p2;
                }
            }
            s = s + TempPhB[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 12)
            {
                tm *= h2;
            }
            else if (i == 15)
            {
                tm *= h2;
            }
            else if (i == 17)
            {
                tm *= h;
            }
            else if (i == 18)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = p4;
                }
                else if (i == 11)
                {
                    tp = p8 * p2;
                }
                else if (i == 12)
                {
                    tp = 1;
                }
                else if (i == 13)
                {
                    tp = p;
                }
                else if (i == 14)
                {
                    tp = p2;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = 1;
                }
                else if (i == 16)
                {
                    tp = p;
                }
                else if (i == 17)
                {
                    tp *= p4;
                }
                else if (i == 18)
                {
                    tp = 1;
                }
                else if (i == 19)
                {
                    tp = p4;
                }
            }
            s = s + TempPhB[i] * tm * tp;
        }  // next i
        // Terms 20–32: tm is reset at i = 26 (I = 0), 28 (I = 1), 29 (I = 3) and 31, where tm = h4
        // gives I = 6 because h4 holds h⁶.
        for (int i = 20; i <= 32; ++i)
        {
            if (i == 20)
            {
                tm *= h;
            }
            else if (i == 26)
            {
                tm = 1;
            }
            else if (i == 28)
            {
                tm = h;
            }
            else if (i == 29)
            {
                tm = h3;
            }
            else if (i == 30)
            {
                tm *= h2;
            }
            else if (i == 31)
            {
                tm = h4;
            }
            else if (i == 32)
            {
                tm *= h2;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p2;
                }
                else if (i == 21)
                {
                    tp = p4;
                }
                else if (i == 22)
                {
                    tp *= p2;
                }
                else if (i == 23)
                {
                    tp *= p4;
                }
                else if (i == 24)
                {
                    tp *= p4;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp *= p2;
                }
                else if (i == 26)
                {
                    tp = 1;
                }
                else if (i == 27)
                {
                    tp = p2;
                }
                else if (i == 28)
                {
                    tp = p;
                }
            }
            s = s + TempPhB[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.128 and the shifted enthalpy p/2100000 − 0.727; the
    /// sum times 0.0028 is the specific volume.
    /// </summary>
    private static double VolPhARegion(double h, double p)
    {
        double hs = h / 100000000 + 0.128;
        double hp = p / 2100000 - 0.727;
        double t = 0;
        EvalVolPhA(hs, hp, out t);
        t *= 0.0028;
        return t;
    }
    private static void EvalVolPhA(double h, double p, out double s)
    {
        double h2 = h * h;
        double h3 = h2 * h;
        double h4 = h3 * h3;
        double h8 = h4 * h4;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p2 * p2;
        double p6 = p4 * p2;
        double p8 = p4 * p4;
        double p16 = p8 * p8;
        // tm starts at h⁻¹² (h8 is h¹² here) and tp at p⁶, matching the first term's powers −12
        // and 6.
        double tm = 1 / h8;
        double tp = p6;
        s = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 4)
            {
                tm *= h2;
            }
            else if (i == 7)
            {
                tm *= h2;
            }
            else if (i == 9)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p8;
                }
                else if (i == 2)
                {
                    tp *= p4;
                }
                else if (i == 3)
                {
                    tp *= p6;
                }
                else if (i == 4)
                {
                    tp = p4;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp *= p3;
                }
                else if (i == 6)
                {
                    tp = p8 * p2;
                }
                else if (i == 7)
                {
                    tp = p4 * p;
                }
                else if (i == 8)
                {
                    tp = p8 * p4;
                }
                else if (i == 9)
                {
                    tp = p3;
                }
            }
            s = s + VolPhA[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 12)
            {
                tm *= h2;
            }
            else if (i == 14)
            {
                tm *= h;
            }
            else if (i == 15)
            {
                tm *= h;
            }
            else if (i == 17)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = p4;
                }
                else if (i == 11)
                {
                    tp = p16 * p6;
                }
                else if (i == 12)
                {
                    tp = p2;
                }
                else if (i == 13)
                {
                    tp = p3;
                }
                else if (i == 14)
                {
                    tp *= p4;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p3;
                }
                else if (i == 16)
                {
                    tp = p16;
                }
                else if (i == 17)
                {
                    tp = 1;
                }
                else if (i == 18)
                {
                    tp = p;
                }
                else if (i == 19)
                {
                    tp = p2;
                }
            }
            s = s + VolPhA[i] * tm * tp;
        }  // next i
        for (int i = 20; i <= 31; ++i)
        {
            if (i == 21)
            {
                tm = 1;
            }
            else if (i == 23)
            {
                tm = h;
            }
            else if (i == 26)
            {
                tm = h2;
            }
            else if (i == 28)
            {
                tm = h3;
            }
            else if (i == 29)
            {
                tm *= h;
            }
            else if (i == 30)
            {
                tm *= h;
            }
            else if (i == 31)
            {
                tm *= h3;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p3;
                }
                else if (i == 21)
                {
                    tp = 1;
                }
                else if (i == 22)
                {
                    tp = p;
                }
                else if (i == 23)
                {
                    tp = 1;
                }
                else if (i == 24)
                {
                    tp = p;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = p2;
                }
                else if (i == 26)
                {
                    tp = 1;
                }
                else if (i == 27)
                {
                    tp = p2;
                }
                else if (i == 28)
                {
                    tp = 1;
                }
                else if (i == 29)
                {
                    tp = p2;
                }
            }
            s = s + VolPhA[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.0661 and the shifted enthalpy p/2800000 − 0.72; the
    /// sum times 0.0088 is the specific volume.
    /// </summary>
    private static double VolPhBRegion(double h, double p)
    {
        double hs = h / 100000000 + 0.0661;
        double hp = p / 2800000 - 0.72;
        double t = 0;
        EvalVolPhB(hs, hp, out t);
        t *= 0.0088;
        return t;
    }
    private static void EvalVolPhB(double h, double p, out double s)
    {
        // Unlike most fits in this file, h4 and h12 here are true fourth and twelfth powers (h4 =
        // h2·h2), so tm = 1/h12 is again h⁻¹².
        double h2 = h * h;
        double h4 = h2 * h2;
        double h6 = h4 * h2;
        double h12 = h6 * h6;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p2 * p2;
        double tm = 1 / h12;
        s = 0;
        double tp = 1;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 2)
            {
                tm *= h4;
            }
            else if (i == 8)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p;
                }
                else if (i == 2)
                {
                    tp = 1;
                }
                else if (i == 3)
                {
                    tp = p;
                }
                else if (i == 4)
                {
                    tp = p3;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp *= p3;
                }
                else if (i == 6)
                {
                    tp *= p;
                }
                else if (i == 7)
                {
                    tp *= p;
                }
                else if (i == 8)
                {
                    tp = 1;
                }
                else if (i == 9)
                {
                    tp = p;
                }
            }
            s = s + VolPhB[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 14)
            {
                tm *= h2;
            }
            else if (i == 17)
            {
                tm *= h;
            }
            else if (i == 19)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = p2;
                }
                else if (i == 11)
                {
                    tp *= p3;
                }
                else if (i == 12)
                {
                    tp *= p;
                }
                else if (i == 13)
                {
                    tp *= p4;
                }
                else if (i == 14)
                {
                    tp = p3;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp *= p3;
                }
                else if (i == 16)
                {
                    tp *= p4;
                }
                else if (i == 17)
                {
                    tp = 1;
                }
                else if (i == 18)
                {
                    tp = p2;
                }
                else if (i == 19)
                {
                    tp = p;
                }
            }
            s = s + VolPhB[i] * tm * tp;
        }  // next i
        for (int i = 20; i <= 29; ++i)
        {
            if (i == 21)
            {
                tm *= h;
            }
            else if (i == 25)
            {
                tm = 1;
            }
            else if (i == 26)
            {
                tm = h;
            }
            else if (i == 28)
            {
                tm = h2;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p2;
                }
                else if (i == 21)
                {
                    tp = 1;
                }
                else if (i == 22)
                {
                    tp = p;
                }
                else if (i == 23)
                {
                    tp = p4;
                }
                else if (i == 24)
                {
                    tp *= p;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = 1;
                }
                else if (i == 26)
                {
                    tp = 1;
                }
                else if (i == 27)
                {
                    tp = p;
                }
                else if (i == 28)
                {
                    tp = p2;
                }
                else if (i == 29)
                {
                    tp *= p4;
                }
            }
            s = s + VolPhB[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// Starting guess for pressure h and entropy p, built like StateByRegionPressure. The fitted
    /// temperature is clamped to 273.15–2273.15, the fitted volume becomes a density, and the
    /// inputs are written over Pressure and Entropy.
    /// </summary>
    internal static SteamState StateByRegionPressureEntropy(double h, double p)
    {
        double t = TemperatureFromPressureEntropy(h, p);
        double v = VolumeFromPressureEntropy(h, p);
        double v1 = 1 / v;
        if (t < 273.15) t = 273.15;
        if (t > 2273.15) t = 2273.15;
        if (v < SteamConstants.ChartMinimumVolume) v = SteamConstants.ChartMinimumVolume;
        if (v > SteamConstants.ChartMaximumVolume) v = SteamConstants.ChartMaximumVolume;
        SteamState r = BuildState(v1, t);
        r.Pressure = h;
        r.Entropy = p;
        return r;
    }
    /// <summary>
    /// Entropy at or below 4412.02148223635 uses the subregion-a fits and anything above it
    /// subregion b. VolumeFromPressureEntropy and PressureFromEnthalpyEntropy split at the same
    /// value.
    /// </summary>
    private static double TemperatureFromPressureEntropy(double h, double p)
    {
        double t = 0;
        if (p <= 4412.02148223635)
        {
            t = TempPsARegion(h, p);
        }
        else
        {
            t = TempPsBRegion(h, p);
        }
        return t;
    }
    private static double VolumeFromPressureEntropy(double h, double p)
    {
        double t = 0;
        if (p <= 4412.02148223635)
        {
            t = VolPsARegion(h, p);
        }
        else
        {
            t = VolPsBRegion(h, p);
        }
        return t;
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.24 and the shifted entropy p/4400 − 0.703; the sum
    /// times 760 is the temperature.
    /// </summary>
    private static double TempPsARegion(double h, double p)
    {
        double hs = h / 100000000f + 0.24;
        double hp = p / 4400 - 0.703;
        double t = 0;
        EvalTempPsA(hs, hp, out t);
        t *= 760;
        return t;
    }
    private static void EvalTempPsA(double h, double p, out double s)
    {
        double h2 = h * h;
        double h3 = h2 * h;
        double h4 = h3 * h3;
        double h8 = h4 * h4;
        double p2 = p * p;
        double p4 = p2 * p2;
        double p6 = p4 * p2;
        double p8 = p4 * p4;
        double p14 = p8 * p6;
        double p28 = p14 * p14;
        double p32 = p28 * p4;
        // h8 is h¹² (h4 holds h⁶), and tp starts at p²⁸ for TempPsAJ[0] = 28; p32 = p28·p4 is a
        // true 32nd power.
        double tm = 1 / h8;
        double tp = p28;
        s = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 2)
            {
                tm *= h2;
            }
            else if (i == 6)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p32;
                }
                else if (i == 2)
                {
                    tp = p4;
                }
                else if (i == 3)
                {
                    tp *= p6;
                }
                else if (i == 4)
                {
                    tp *= p2;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp = p14;
                }
                else if (i == 6)
                {
                    tp = p4 * p;
                }
                else if (i == 7)
                {
                    tp *= p2;
                }
                else if (i == 8)
                {
                    tp = p8;
                }
                else if (i == 9)
                {
                    tp = p28;
                }
            }
            s = s + TempPsA[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 10)
            {
                tm *= h2;
            }
            else if (i == 13)
            {
                tm *= h;
            }
            else if (i == 16)
            {
                tm *= h;
            }
            else if (i == 19)
            {
                tm *= h2;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = p2;
                }
                else if (i == 11)
                {
                    tp = p6;
                }
                else if (i == 12)
                {
                    tp = p32;
                }
                else if (i == 13)
                {
                    tp = 1;
                }
                else if (i == 14)
                {
                    tp = p14;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p32;
                }
                else if (i == 16)
                {
                    tp = p6;
                }
                else if (i == 17)
                {
                    tp *= p4;
                }
                else if (i == 18)
                {
                    tp = p32 * p4;
                }
                else if (i == 19)
                {
                    tp = p;
                }
            }
            s = s + TempPsA[i] * tm * tp;
        }  // next i
        for (int i = 20; i <= 32; ++i)
        {
            if (i == 21)
            {
                tm *= h;
            }
            else if (i == 23)
            {
                tm = 1;
            }
            else if (i == 26)
            {
                tm = h;
            }
            else if (i == 27)
            {
                tm = h2;
            }
            else if (i == 29)
            {
                tm = h3;
            }
            else if (i == 30)
            {
                // At i = 30, tm = h³ times h³·h² becomes h⁸ for TempPsAI[30] = 8.
                tm *= h3 * h2;
            }
            else if (i == 32)
            {
                tm *= h2;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p4;
                }
                else if (i == 21)
                {
                    tp = p;
                }
                else if (i == 22)
                {
                    tp = p6;
                }
                else if (i == 23)
                {
                    tp = 1;
                }
                else if (i == 24)
                {
                    tp = p;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = p4;
                }
                else if (i == 26)
                {
                    tp = 1;
                }
                else if (i == 27)
                {
                    tp = 1;
                }
                else if (i == 28)
                {
                    tp = p2 * p;
                }
                else if (i == 29)
                {
                    tp = p2;
                }
                else if (i == 30)
                {
                    tp = 1;
                }
                else if (i == 31)
                {
                    tp = p;
                }
                else if (i == 32)
                {
                    tp = p2;
                }
            }
            s = s + TempPsA[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.76 and the shifted entropy p/5300 − 0.818; the sum
    /// times 860 is the temperature.
    /// </summary>
    private static double TempPsBRegion(double h, double p)
    {
        double hs = h / 100000000f + 0.76;
        double hp = p / 5300 - 0.818;
        double t = 0;
        EvalTempPsB(hs, hp, out t);
        t *= 860;
        return t;
    }
    private static void EvalTempPsB(double h, double p, out double s)
    {
        double h2 = h * h;
        double h3 = h2 * h;
        double h4 = h3 * h3;
        double h8 = h4 * h4;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p2 * p2;
        double p6 = p4 * p2;
        double p12 = p6 * p6;
        // tm starts at h⁻¹² (h8 is h¹²) and tp at p for TempPsBJ[0] = 1.
        double tm = 1 / h8;
        double tp = p;
        s = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 4)
            {
                tm *= h2 * h2;
            }
            else if (i == 7)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p3;
                }
                else if (i == 2)
                {
                    tp = p4;
                }
                else if (i == 3)
                {
                    tp *= p3;
                }
                else if (i == 4)
                {
                    tp = 1;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp = p;
                }
                else if (i == 6)
                {
                    tp = p3;
                }
                else if (i == 7)
                {
                    tp = 1;
                }
                else if (i == 8)
                {
                    tp = p2;
                }
                else if (i == 9)
                {
                    tp = p4;
                }
            }
            s = s + TempPsB[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 10)
            {
                tm *= h;
            }
            else if (i == 15)
            {
                tm *= h;
            }
            else if (i == 16)
            {
                tm *= h;
            }
            else if (i == 18)
            {
                tm *= h;
            }
            else if (i == 19)
            {
                tm = 1;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = 1;
                }
                else if (i == 11)
                {
                    tp = p;
                }
                else if (i == 12)
                {
                    tp = p2;
                }
                else if (i == 13)
                {
                    tp = p4;
                }
                else if (i == 14)
                {
                    tp = p6;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p12;
                }
                else if (i == 16)
                {
                    tp = p;
                }
                else if (i == 17)
                {
                    tp = p6;
                }
                else if (i == 18)
                {
                    tp = p2;
                }
                else if (i == 19)
                {
                    tp = 1;
                }
            }
            s = s + TempPsB[i] * tm * tp;
        }  // next i
        // Terms 20–27 set tm directly. At i = 24, tm = h4 is h⁶ for I = 6, and at i = 26, tm = h8
        // is h¹² for I = 12; i = 23 uses tp = p¹²·p¹² for J = 24.
        for (int i = 20; i <= 27; ++i)
        {
            if (i < 25)
            {
                if (i == 20)
                {
                    tm = h2;
                }
                else if (i == 21)
                {
                    tm = h3;
                }
                else if (i == 22)
                {
                    tm *= h;
                }
                else if (i == 23)
                {
                    tm *= h;
                }
                else if (i == 24)
                {
                    tm = h4;
                }
            }
            else
            {
                if (i == 25)
                {
                    tm *= h2;
                }
                else if (i == 26)
                {
                    tm = h8;
                }
                else if (i == 27)
                {
                    tm *= h2;
                }
            }
            if (i == 20)
            {
                tp = p;
            }
            else if (i == 21)
            {
                tp = p;
            }
            else if (i == 22)
            {
                tp = 1;
            }
            else if (i == 23)
            {
                tp = p12 * p12;
            }
            else if (i == 24)
            {
                tp = 1;
            }
            else if (i == 25)
            {
                tp = p3;
            }
            else if (i == 26)
            {
                tp = p;
            }
            else if (i == 27)
            {
                tp = p2;
            }
            s = s + TempPsB[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.187 and the shifted entropy p/4400 − 0.755; the sum
    /// times 0.0028 is the specific volume.
    /// </summary>
    private static double VolPsARegion(double h, double p)
    {
        double hs = h / 100000000f + 0.187;
        double hp = p / 4400 - 0.755;
        double t = 0;
        EvalVolPsA(hs, hp, out t);
        t *= 0.0028;
        return t;
    }
    private static void EvalVolPsA(double h, double p, out double s)
    {
        double h2 = h * h;
        double h3 = h2 * h;
        double h6 = h3 * h3;
        double h12 = h6 * h6;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p2 * p2;
        double p8 = p4 * p4;
        double p10 = p8 * p2;
        double p14 = p10 * p4;
        // h6 = h3·h3 and h12 = h6·h6 are true powers here, so tm starts at h⁻¹² and tp at p¹⁰ for
        // the first term.
        double tm = 1 / h12;
        double tp = p10;
        s = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 3)
            {
                tm *= h2;
            }
            else if (i == 7)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp *= p2;
                }
                else if (i == 2)
                {
                    tp = p14;
                }
                else if (i == 3)
                {
                    tp = p4;
                }
                else if (i == 4)
                {
                    tp = p8;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp = p10;
                }
                else if (i == 6)
                {
                    tp *= p10;
                }
                else if (i == 7)
                {
                    tp = p4 * p;
                }
                else if (i == 8)
                {
                    tp = p4 * p2;
                }
                else if (i == 9)
                {
                    tp = p14;
                }
            }
            s = s + VolPsA[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 11)
            {
                tm *= h2;
            }
            else if (i == 12)
            {
                tm *= h;
            }
            else if (i == 13)
            {
                tm *= h;
            }
            else if (i == 14)
            {
                tm *= h;
            }
            else if (i == 16)
            {
                tm *= h;
            }
            else if (i == 18)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp *= p2;
                }
                else if (i == 11)
                {
                    // i = 11 has the largest entropy power in this fit, p¹⁴·p¹⁴ = p²⁸.
                    tp = p14 * p14;
                }
                else if (i == 12)
                {
                    tp = p;
                }
                else if (i == 13)
                {
                    tp *= p4;
                }
                else if (i == 14)
                {
                    tp = p2;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p4;
                }
                else if (i == 16)
                {
                    tp = p3;
                }
                else if (i == 17)
                {
                    tp = p8;
                }
                else if (i == 18)
                {
                    tp = p;
                }
                else if (i == 19)
                {
                    tp = p2;
                }
            }
            s = s + VolPsA[i] * tm * tp;
        }  // next i
        for (int i = 20; i <= 27; ++i)
        {
            if (i == 20)
            {
                tm = 1;
            }
            else if (i == 23)
            {
                tm = h;
            }
            else if (i == 24)
            {
                tm = h2;
            }
            else if (i == 25)
            {
                tm *= h2;
            }
            else if (i == 26)
            {
                tm *= h;
            }
            else if (i == 27)
            {
                tm = h6;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = 1;
                }
                else if (i == 21)
                {
                    tp = p;
                }
                else if (i == 22)
                {
                    tp = p3;
                }
                else if (i == 23)
                {
                    tp = 1;
                }
                else if (i == 24)
                {
                    tp = 1;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = p2;
                }
                else if (i == 26)
                {
                    tp = p2;
                }
                else if (i == 27)
                {
                    tp = 1;
                }
            }
            s = s + VolPsA[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// The shifted pressure is h/100000000 + 0.298 and the shifted entropy p/5300 − 0.816; the sum
    /// times 0.0088 is the specific volume.
    /// </summary>
    private static double VolPsBRegion(double h, double p)
    {
        double hs = h / 100000000f + 0.298;
        double hp = p / 5300 - 0.816;
        double t = 0;
        EvalVolPsB(hs, hp, out t);
        t *= 0.0088;
        return t;
    }
    private static void EvalVolPsB(double h, double p, out double s)
    {
        double h2 = h * h;
        double h4 = h2 * h2;
        double h6 = h4 * h2;
        double h12 = h6 * h6;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p2 * p2;
        // True powers again (h4 = h2·h2, h12 = h6·h6). The first six terms share I = −12, so tm
        // does not change until i = 6.
        double tm = 1 / h12;
        s = 0;
        double tp = 1;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 6)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p;
                }
                else if (i == 2)
                {
                    tp = p2;
                }
                else if (i == 3)
                {
                    tp = p3;
                }
                else if (i == 4)
                {
                    tp *= p2;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp *= p;
                }
                else if (i == 6)
                {
                    tp = 1;
                }
                else if (i == 7)
                {
                    tp = p;
                }
                else if (i == 8)
                {
                    tp = p2;
                }
                else if (i == 9)
                {
                    tp = p4;
                }
            }
            s = s + VolPsB[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 10)
            {
                tm *= h2;
            }
            else if (i == 11)
            {
                tm *= h2 * h;
            }
            else if (i == 14)
            {
                tm *= h;
            }
            else if (i == 18)
            {
                tm *= h;
            }
            else if (i == 19)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = 1;
                }
                else if (i == 11)
                {
                    tp = p;
                }
                else if (i == 12)
                {
                    tp = p2;
                }
                else if (i == 13)
                {
                    tp = p3;
                }
                else if (i == 14)
                {
                    tp = 1;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p;
                }
                else if (i == 16)
                {
                    tp = p2;
                }
                else if (i == 17)
                {
                    tp = p3;
                }
                else if (i == 18)
                {
                    tp = p;
                }
                else if (i == 19)
                {
                    tp = 1;
                }
            }
            s = s + VolPsB[i] * tm * tp;
        }  // next i
        for (int i = 20; i <= 30; ++i)
        {
            if (i == 25)
            {
                tm = 1;
            }
            else if (i == 28)
            {
                tm = h;
            }
            else if (i == 30)
            {
                tm = h2;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p;
                }
                else if (i == 21)
                {
                    tp = p2;
                }
                else if (i == 22)
                {
                    tp = p3;
                }
                else if (i == 23)
                {
                    tp = p4;
                }
                else if (i == 24)
                {
                    tp *= p4 * p4;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = 1;
                }
                else if (i == 26)
                {
                    tp = p;
                }
                else if (i == 27)
                {
                    tp = p2;
                }
                else if (i == 28)
                {
                    tp = 1;
                }
                else if (i == 29)
                {
                    tp = p2;
                }
            }
            s = s + VolPsB[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// Starting guess for enthalpy h and entropy p. Pressure comes from the enthalpy–entropy fit,
    /// and that pressure with the enthalpy goes to StateByRegionPressure, whose clamping and
    /// write-back apply. Enthalpy and entropy are then set to the inputs, while Pressure keeps the
    /// estimate.
    /// </summary>
    internal static SteamState StateByRegionEntropy(double h, double p)
    {
        double t = PressureFromEnthalpyEntropy(h, p);
        SteamState c = StateByRegionPressure(t, h);
        c.Enthalpy = h;
        c.Entropy = p;
        return c;
    }
    /// <summary>
    /// Same entropy split at 4412.02148223635 as the pressure–entropy fits.
    /// </summary>
    private static double PressureFromEnthalpyEntropy(double h, double p)
    {
        double t = 0;
        if (p <= 4412.02148223635)
        {
            t = PressHsARegion(h, p);
        }
        else
        {
            t = PressHsBRegion(h, p);
        }
        return t;
    }
    /// <summary>
    /// The shifted enthalpy is h/2300000 − 1.01 and the shifted entropy p/4400 − 0.75; the sum
    /// times 99000000 is the pressure.
    /// </summary>
    private static double PressHsARegion(double h, double p)
    {
        double hs = h / 2300000 - 1.01;
        double hp = p / 4400 - 0.75;
        double t = 0;
        EvalPressHsA(hs, hp, out t);
        t *= 99000000;
        return t;
    }
    private static void EvalPressHsA(double h, double p, out double s)
    {
        double h2 = h * h;
        double h4 = h2 * h2;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p2 * p2;
        double p5 = p3 * p2;
        double p6 = p3 * p3;
        double p10 = p6 * p2 * p2;
        double p16 = p10 * p6;
        double p20 = p10 * p10;
        double p22 = p20 * p2;
        double p24 = p20 * p4;
        double p28 = p24 * p4;
        double p32 = p28 * p4;
        double p36 = p32 * p4;
        // Every enthalpy power here is zero or positive, so tm starts at 1 and only multiplies
        // upward.
        double tm = 1;
        double tp = 1;
        s = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 3)
            {
                tm = h;
            }
            else if (i == 8)
            {
                tm = h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p;
                }
                else if (i == 2)
                {
                    tp = p5;
                }
                else if (i == 3)
                {
                    tp = 1;
                }
                else if (i == 4)
                {
                    tp = p3;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp = p4;
                }
                else if (i == 6)
                {
                    tp *= p4;
                }
                else if (i == 7)
                {
                    tp *= p6;
                }
                else if (i == 8)
                {
                    tp = p6;
                }
                else if (i == 9)
                {
                    tp = p16;
                }
            }
            s = s + PressHsA[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 10)
            {
                tm *= h;
            }
            else if (i == 13)
            {
                tm *= h;
            }
            else if (i == 17)
            {
                tm *= h;
            }
            else if (i == 18)
            {
                tm *= h;
            }
            else if (i == 19)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = 1;
                }
                else if (i == 11)
                {
                    tp = p2;
                }
                else if (i == 12)
                {
                    tp = p3;
                }
                else if (i == 13)
                {
                    tp = 1;
                }
                else if (i == 14)
                {
                    tp = p;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p4;
                }
                else if (i == 16)
                {
                    tp = p5;
                }
                else if (i == 17)
                {
                    tp = p28;
                }
                else if (i == 18)
                {
                    tp = p28;
                }
                else if (i == 19)
                {
                    tp = p24;
                }
            }
            s = s + PressHsA[i] * tm * tp;
        }  // next i
        // Example: at i = 23, tm *= h4 takes h¹⁰ to h¹⁴, since h4 is a true fourth power in this
        // method; by i = 31, tm reaches h³².
        for (int i = 20; i <= 29; ++i)
        {
            if (i == 20)
            {
                tm *= h;
            }
            else if (i == 21)
            {
                tm *= h2;
            }
            else if (i == 23)
            {
                tm *= h4;
            }
            else if (i == 24)
            {
                tm *= h4;
            }
            else if (i == 25)
            {
                tm *= h2;
            }
            else if (i == 26)
            {
                tm *= h2;
            }
            else if (i == 28)
            {
                tm *= h2;
            }
            else if (i == 29)
            {
                tm *= h4;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p;
                }
                else if (i == 21)
                {
                    tp = p32;
                }
                else if (i == 22)
                {
                    tp = p36;
                }
                else if (i == 23)
                {
                    tp = p22;
                }
                else if (i == 24)
                {
                    tp = p28;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = p36;
                }
                else if (i == 26)
                {
                    tp = p16;
                }
                else if (i == 27)
                {
                    tp = p28;
                }
                else if (i == 28)
                {
                    tp = p36;
                }
                else if (i == 29)
                {
                    tp = p16;
                }
            }
            s = s + PressHsA[i] * tm * tp;
        }  // next i
        for (int i = 30; i <= 32; ++i)
        {
            if (i == 31)
            {
                tm *= h4;
            }
            if (i == 30)
            {
                tp = p36;
            }
            else if (i == 31)
            {
                tp = p10;
            }
            else if (i == 32)
            {
                tp = p28;
            }
            s = s + PressHsA[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// The shifted enthalpy is h/2800000 − 0.681 and the shifted entropy p/5300 − 0.792. Pressure
    /// is 16600000 divided by the sum, so a sum of 1 gives 16600000, a sum of 0.5 gives 33200000,
    /// and a zero sum gives infinity.
    /// </summary>
    private static double PressHsBRegion(double h, double p)
    {
        double hs = h / 2800000 - 0.681;
        double hp = p / 5300 - 0.792;
        double t = 0;
        EvalPressHsB(hs, hp, out t);
        t = 16.6 * 1000000 / t;
        return t;
    }
    private static void EvalPressHsB(double h, double p, out double s)
    {
        double h2 = h * h;
        double h3 = h2 * h;
        double h4 = h3 * h3;
        double h8 = h4 * h4;
        double p2 = p * p;
        double p3 = p2 * p;
        double p4 = p3 * p;
        double p6 = p3 * p3;
        double p8 = p6 * p2;
        double p10 = p8 * p2;
        // h8 is h¹² here (h4 = h³·h³), while p4 = p³·p is a true fourth power; tp starts at p² for
        // the first term.
        double tm = 1 / h8;
        double tp = p2;
        s = 0;
        for (int i = 0; i < 10; ++i)
        {
            if (i == 5)
            {
                tm *= h2;
            }
            else if (i == 9)
            {
                tm *= h2;
            }
            if (i < 5)
            {
                if (i == 1)
                {
                    tp = p10;
                }
                else if (i == 2)
                {
                    tp *= p2;
                }
                else if (i == 3)
                {
                    tp *= p2;
                }
                else if (i == 4)
                {
                    tp *= p6;
                }
            }
            else
            {
                if (i == 5)
                {
                    tp = p2;
                }
                else if (i == 6)
                {
                    tp = p10;
                }
                else if (i == 7)
                {
                    tp *= p4;
                }
                else if (i == 8)
                {
                    tp *= p4;
                }
                else if (i == 9)
                {
                    tp = p2;
                }
            }
            s = s + PressHsB[i] * tm * tp;
        }  // next i
        for (int i = 10; i <= 19; ++i)
        {
            if (i == 11)
            {
                tm *= h2;
            }
            else if (i == 15)
            {
                tm *= h;
            }
            else if (i == 16)
            {
                tm *= h;
            }
            else if (i == 19)
            {
                tm *= h;
            }
            if (i < 15)
            {
                if (i == 10)
                {
                    tp = p8;
                }
                else if (i == 11)
                {
                    tp = p2;
                }
                else if (i == 12)
                {
                    tp = p6;
                }
                else if (i == 13)
                {
                    tp *= p;
                }
                else if (i == 14)
                {
                    tp = p8;
                }
            }
            else
            {
                if (i == 15)
                {
                    tp = p10;
                }
                else if (i == 16)
                {
                    tp = p4;
                }
                else if (i == 17)
                {
                    tp *= p;
                }
                else if (i == 18)
                {
                    tp = p8;
                }
                else if (i == 19)
                {
                    tp = p;
                }
            }
            s = s + PressHsB[i] * tm * tp;
        }  // next i
        for (int i = 20; i <= 29; ++i)
        {
            if (i == 23)
            {
                tm *= h;
            }
            else if (i == 25)
            {
                tm *= h;
            }
            else if (i == 26)
            {
                tm = 1;
            }
            else if (i == 27)
            {
                tm = h2;
            }
            else if (i == 29)
            {
                tm *= h3;
            }
            if (i < 25)
            {
                if (i == 20)
                {
                    tp = p3;
                }
                else if (i == 21)
                {
                    tp *= p2;
                }
                else if (i == 22)
                {
                    tp = p6;
                }
                else if (i == 23)
                {
                    tp = 1;
                }
                else if (i == 24)
                {
                    tp = p;
                }
            }
            else
            {
                if (i == 25)
                {
                    tp = 1;
                }
                else if (i == 26)
                {
                    tp = p3;
                }
                else if (i == 27)
                {
                    tp = 1;
                }
                else if (i == 28)
                {
                    tp = p;
                }
                else if (i == 29)
                {
                    tp = 1;
                }
            }
            s = s + PressHsB[i] * tm * tp;
        }  // next i
        for (int i = 30; i <= 34; ++i)
        {
            if (i == 30)
            {
                tm *= h;
            }
            else if (i == 31)
            {
                tm *= h2;
            }
            else if (i == 32)
            {
                tm *= h2;
            }
            else if (i == 33)
            {
                tm *= h2 * h2;
            }
            if (i == 30)
            {
                tp = p;
            }
            else if (i == 31)
            {
                tp = p;
            }
            else if (i == 32)
            {
                tp = p;
            }
            else if (i == 33)
            {
                tp = p3;
            }
            else if (i == 34)
            {
                tp *= p4;
            }
            s = s + PressHsB[i] * tm * tp;
        }  // next i
    }
    /// <summary>
    /// Returns 461.526·T·τ·φ_τ from the stored temperature, τ and φ_τ, with no new sum.
    /// </summary>
    internal static double CalcEnergy(SteamState h)
    {
        double t = h.ResidualTauDerivative;
        return 461.526 * h.Temperature * h.ReducedInverseTemperature * t;
    }
    /// <summary>
    /// Computes 461.526·(−τ²φ_ττ + (δφ_δ − δτφ_δτ)² / (2δφ_δ + δ²φ_δδ)) from stored δ, τ and φ_δ,
    /// plus second derivatives from the Residual helpers. ResidualDeltaTau is called twice for the
    /// squared factor, so one call runs four 39-term sums.
    /// </summary>
    internal static double CalcHeatCapacity(SteamState h)
    {
        // t is δ and u is φ_δ, read from the fields PressureRatio and ResidualPressureDerivative.
        double t = h.PressureRatio, u = h.ResidualPressureDerivative;
        return 461.526 * (-((h.ReducedInverseTemperature) * (h.ReducedInverseTemperature)) * ResidualTauTau(h) + ((t * u - t * h.ReducedInverseTemperature * ResidualDeltaTau(h)) * (t * u - t * h.ReducedInverseTemperature * ResidualDeltaTau(h)) / (2 * t * u + t * t * ResidualDeltaDelta(h))));
    }
    /// <summary>
    /// R·(−τ²φ_ττ), computed from the stored δ and τ with no fresh evaluation.
    /// </summary>
    internal static double CalcInternalEnergy(SteamState h)
    {
        return 461.526 * (-((h.ReducedInverseTemperature) * (h.ReducedInverseTemperature)) * ResidualTauTau(h));
    }
    /// <summary>
    /// Speed from w² = 461.526·T·(2δφ_δ + δ²φ_δδ − (δφ_δ − δτφ_δτ)² / (τ²φ_ττ)), using stored
    /// fields plus the Residual helpers.
    /// </summary>
    internal static double CalcSoundSpeed(SteamState h)
    {
        double t = h.PressureRatio, u = h.ResidualPressureDerivative;
        double a = 2 * t * u;
        double b = t * t * ResidualDeltaDelta(h);
        double c = (t * u - t * h.ReducedInverseTemperature * ResidualDeltaTau(h)) * (t * u - t * h.ReducedInverseTemperature * ResidualDeltaTau(h)) / ((h.ReducedInverseTemperature) * (h.ReducedInverseTemperature) * ResidualTauTau(h));
        double r = 461.526 * h.Temperature * (a + b - c);
        // Math.Sqrt returns NaN when the bracket is negative, and a zero φ_ττ makes c infinite or
        // NaN first.
        return Math.Sqrt(r);
    }
    /// <summary>
    /// φ_ττ = Σ n·δ^I·J(J−1)·τ^(J−2) over terms 1–39; entry 0, the ln δ term, has no τ dependence.
    /// For J = 0 or 1 the exponent is negative, but the factor J(J−1) is 0.
    /// </summary>
    private static double ResidualTauTau(SteamState h)
    {
        double t = h.PressureRatio;
        double u = 0;
        for (int i = 1; i < 40; ++i)
        {
            u = u + (Coefficients[i] * Math.Pow(t, DensityExponents[i]) * TauExponents[i] * (TauExponents[i] - 1) * Math.Pow((h.ReducedInverseTemperature), (TauExponents[i] - 2)));
        }  // next i
        return u;
    }
    /// <summary>
    /// φ_δτ = Σ n·I·δ^(I−1)·J·τ^(J−1) over terms 1–39. Terms with I = 0 or J = 0 add zero while δ
    /// and τ are nonzero; with δ = 0, Math.Pow(0, −1) is infinite and 0·∞ gives NaN.
    /// </summary>
    private static double ResidualDeltaTau(SteamState h)
    {
        double t = h.PressureRatio;
        double u = 0;
        for (int i = 1; i < 40; ++i)
        {
            u = u + (Coefficients[i] * DensityExponents[i] * Math.Pow(t, (DensityExponents[i] - 1)) * TauExponents[i] * Math.Pow((h.ReducedInverseTemperature), (TauExponents[i] - 1)));
        }  // next i
        return u;
    }
    /// <summary>
    /// φ_δδ = −n0/δ² + Σ n·I(I−1)·δ^(I−2)·τ^J; the first part is the second derivative of the n0·ln
    /// δ term.
    /// </summary>
    private static double ResidualDeltaDelta(SteamState h)
    {
        double t = h.PressureRatio;
        double u = -Coefficients[0] / (t * t);
        for (int i = 1; i < 40; ++i)
        {
            u = u + (Coefficients[i] * DensityExponents[i] * (DensityExponents[i] - 1) * Math.Pow(t, (DensityExponents[i] - 2)) * Math.Pow((h.ReducedInverseTemperature), (TauExponents[i])));
        }  // next i
        return u;
    }
}
