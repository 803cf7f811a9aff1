/*
 * Computes the state of superheated steam from any pair of pressure, temperature, enthalpy,
 * entropy and specific volume, and every public method builds the state it returns with
 * StateByPressureTemperature, the only place the properties are evaluated. Pairs with a backward
 * equation take that estimate, clamp it to the region's limits and evaluate the Gibbs energy
 * there. They then overwrite the matching field with the caller's input value. Other pairs hand a
 * residual function to NumericSolver, which calls back into the Gibbs evaluation at each trial
 * value. Volume with enthalpy or entropy is solved in two stages: pressure on the backward
 * estimate first, then pressure and temperature together. The only shared state is the static
 * read-only coefficient tables.
 */
using System;

/// <summary>
/// Superheated steam, region 2 of the IAPWS-IF97 formulation (region code 2): a forward Gibbs
/// evaluation from pressure and temperature, the standard's backward equations T(p,h), T(p,s) and
/// p(h,s) for its sub-regions 2a, 2b and 2c, and one- and two-dimensional solves for the other
/// input pairs, in the same patterns as RegionOneProperties. Units are pascals, kelvin, joules per
/// kilogram, joules per kilogram kelvin and cubic metres per kilogram.
/// </summary>
internal static class RegionTwoProperties
{
	/// <summary>
	/// Ideal-gas part of the dimensionless Gibbs energy: ln(pi) plus the sum of n * tau^J.
	/// </summary>
	private static readonly double[] IdealCoefficients = new double[] { -9.6927686500217, 10.086655968018, -0.005608791128302, 0.071452738081455, -0.40710498223928, 1.4240819171444, -4.383951131945, -0.28408632460772, 0.021268463753307 };
	/// <summary>
	/// Exponents run from -5 to 3, so the ideal sum needs a finite, non-zero tau, that is, a
	/// finite, non-zero temperature. The exponent-0 entry adds its coefficient to gamma as a
	/// constant and adds nothing to gammaTau.
	/// </summary>
	private static readonly double[] IdealTauExponents = new double[] { 0d, 1d, -5d, -4d, -3d, -2d, -1d, 2d, 3d };
	/// <summary>
	/// Residual part: the sum of n * pi^I * (tau - 0.5)^J. The three arrays are parallel.
	/// </summary>
	private static readonly double[] ResidualCoefficients = new double[] { -0.0017731742473213, -0.017834862292358, -0.045996013696365, -0.057581259083432, -0.05032527872793, -3.3032641670203e-05, -0.00018948987516315, -0.0039392777243355, -0.043797295650573, -2.6674547914087e-05, 2.0481737692309e-08, 4.3870667284435e-07, -3.227767723857e-05, -0.0015033924542148, -0.040668253562649, -7.8847309559367e-10, 1.2790717852285e-08, 4.8225372718507e-07, 2.2922076337661e-06, -1.6714766451061e-11, -0.0021171472321355, -23.895741934104, -5.905956432427e-18, -1.2621808899101e-06, -0.038946842435739, 1.1256211360459e-11, -8.2311340897998, 1.9809712802088e-08, 1.0406965210174e-19, -1.0234747095929e-13, -1.0018179379511e-09, -8.0882908646985e-11, 0.10693031879409, -0.33662250574171, 8.9185845355421e-25, 3.0629316876232e-13, -4.2002467698208e-06, -5.9056029685639e-26, 3.7826947613457e-06, -1.2768608934681e-15, 7.3087610595061e-29, 5.5414715350778e-17, -9.436970724121e-07 };
	/// <summary>
	/// Every entry is at least 1, so pi^(I - 1) in the pi-derivative never has a negative exponent
	/// and stays finite at small pressures.
	/// </summary>
	private static readonly double[] ResidualPiExponents = new double[] { 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 2d, 2d, 3d, 3d, 3d, 3d, 3d, 4d, 4d, 4d, 5d, 6d, 6d, 6d, 7d, 7d, 7d, 8d, 8d, 9d, 10d, 10d, 10d, 16d, 16d, 18d, 20d, 20d, 20d, 21d, 22d, 23d, 24d, 24d, 24d };
	/// <summary>
	/// The entries that are 0 are the terms the tau-derivative loop skips. Integer exponents keep
	/// Math.Pow defined for the negative base tau - 0.5 that temperatures above 1080 K give.
	/// </summary>
	private static readonly double[] ResidualTauExponents = new double[] { 0d, 1d, 2d, 3d, 6d, 1d, 2d, 4d, 7d, 36d, 0d, 1d, 3d, 6d, 35d, 1d, 2d, 3d, 7d, 3d, 16d, 35d, 0d, 11d, 25d, 8d, 36d, 13d, 4d, 10d, 14d, 29d, 50d, 57d, 20d, 35d, 48d, 21d, 53d, 39d, 26d, 40d, 58d };
	/// <summary>
	/// Backward T(p,h), T(p,s) and p(h,s), one coefficient array and two exponent arrays (the first
	/// and second reduced variable of each sum) per sub-region 2a, 2b and 2c.
	/// </summary>
	private static readonly double[] TemperatureFromPressureEnthalpyACoefficients = new double[] { 1089.8952318288, 849.51654495535, -107.81748091826, 33.153654801263, -7.4232016790248, 11.765048724356, 1.844574935579, -4.1792700549624, 6.2478196935812, -17.344563108114, -200.58176862096, 271.96065473796, -455.11318285818, 3091.9688604755, 252266.40357872, -0.0061707422868339, -0.31078046629583, 11.670873077107, 128127984.04046, -985549096.23276, 2822454697.3002, -3594897141.0703, 1722734991.3197, -13551.334240775, 12848734.66465, 1.3865724283226, 235988.32556514, -13105236.545054, 7399.9835474766, -551966.9703006, 3715408.5996233, 19127.72923966, -415351.64835634, -62.459855192507 };
	/// <summary>
	/// SumSeries reads the three arrays of a sub-region by the same index and loops over the
	/// coefficient array's length, so each exponent array must be at least that long and in the
	/// same order.
	/// </summary>
	private static readonly double[] TemperatureFromPressureEnthalpyAFirstExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 2d, 2d, 2d, 2d, 2d, 3d, 3d, 4d, 4d, 4d, 5d, 5d, 5d, 6d, 6d, 7d };
	private static readonly double[] TemperatureFromPressureEnthalpyASecondExponents = new double[] { 0d, 1d, 2d, 3d, 7d, 20d, 0d, 1d, 2d, 3d, 7d, 9d, 11d, 18d, 44d, 0d, 2d, 7d, 36d, 38d, 40d, 42d, 44d, 24d, 44d, 12d, 32d, 44d, 32d, 36d, 42d, 34d, 44d, 28d };
	private static readonly double[] TemperatureFromPressureEnthalpyBCoefficients = new double[] { 1489.5041079516, 743.07798314034, -97.708318797837, 2.4742464705674, -0.63281320016026, 1.1385952129658, -0.47811863648625, 0.0085208123431544, 0.93747147377932, 3.3593118604916, 3.3809355601454, 0.16844539671904, 0.73875745236695, -0.47128737436186, 0.15020273139707, -0.002176411421975, -0.021810755324761, -0.10829784403677, -0.046333324635812, 7.1280351959551e-05, 0.00011032831789999, 0.00018955248387902, 0.0030891541160537, 0.0013555504554949, 2.8640237477456e-07, -1.0779857357512e-05, -7.6462712454814e-05, 1.4052392818316e-05, -3.1083814331434e-05, -1.0302738212103e-06, 2.821728163504e-07, 1.2704902271945e-06, 7.3803353468292e-08, -1.1030139238909e-08, -8.1456365207833e-14, -2.5180545682962e-11, -1.7565233969407e-18, 8.6934156344163e-15 };
	private static readonly double[] TemperatureFromPressureEnthalpyBFirstExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 2d, 3d, 3d, 3d, 3d, 4d, 4d, 4d, 4d, 4d, 4d, 5d, 5d, 5d, 6d, 7d, 7d, 9d, 9d };
	private static readonly double[] TemperatureFromPressureEnthalpyBSecondExponents = new double[] { 0d, 1d, 2d, 12d, 18d, 24d, 28d, 40d, 0d, 2d, 6d, 12d, 18d, 24d, 28d, 40d, 2d, 8d, 18d, 40d, 1d, 2d, 12d, 24d, 2d, 12d, 18d, 24d, 28d, 40d, 18d, 24d, 40d, 28d, 2d, 28d, 1d, 40d };
	private static readonly double[] TemperatureFromPressureEnthalpyCCoefficients = new double[] { -3236839855524.2, 7326335090218.1, 358250899454.47, -583401318515.9, -10783068217.47, 20825544563.171, 610747.83564516, 859777.2253558, -25745.72360417, 31081.088422714, 1208.2315865936, 482.19755109255, 3.7966001272486, -10.842984880077, -0.04536417267666, 1.4559115658698e-13, 1.126159740723e-12, -1.7804982240686e-11, 1.2324579690832e-07, -1.1606921130984e-06, 2.7846367088554e-05, -0.00059270038474176, 0.0012918582991878 };
	private static readonly double[] TemperatureFromPressureEnthalpyCFirstExponents = new double[] { -7d, -7d, -6d, -6d, -5d, -5d, -2d, -2d, -1d, -1d, 0d, 0d, 1d, 1d, 2d, 6d, 6d, 6d, 6d, 6d, 6d, 6d, 6d };
	private static readonly double[] TemperatureFromPressureEnthalpyCSecondExponents = new double[] { 0d, 4d, 0d, 2d, 0d, 2d, 0d, 1d, 0d, 2d, 0d, 1d, 4d, 8d, 4d, 0d, 1d, 4d, 10d, 12d, 16d, 20d, 22d };
	private static readonly double[] TemperatureFromPressureEntropyACoefficients = new double[] { -392359.83861984, 515265.7382727, 40482.443161048, -321.93790923902, 96.961424218694, -22.867846371773, -449429.14124357, -5011.8336020166, 0.35684463560015, 44235.33584819, -13673.388811708, 421632.60207864, 22516.925837475, 474.42144865646, -149.31130797647, -197811.26320452, -23554.39947076, -19070.616302076, 55375.669883164, 3829.3691437363, -603.91860580567, 1936.3102620331, 4266.064369861, -5978.0638872718, -704.01463926862, 338.36784107553, 20.862786635187, 0.033834172656196, -4.3124428414893e-05, 166.53791356412, -139.86292055898, -0.78849547999872, 0.072132411753872, -0.0059754839398283, -1.2141358953904e-05, 2.3227096733871e-07, -10.538463566194, 2.0718925496502, -0.072193155260427, 2.074988708112e-07, -0.018340657911379, 2.9036272348696e-07, 0.21037527893619, 0.00025681239729999, -0.012799002933781, -8.2198102652018e-06 };
	/// <summary>
	/// These are fractional exponents on pi, and Math.Pow gives NaN for a negative base with a
	/// non-integer exponent, so this sub-region needs a non-negative pressure.
	/// </summary>
	private static readonly double[] TemperatureFromPressureEntropyAFirstExponents = new double[] { -1.5, -1.5, -1.5, -1.5, -1.5, -1.5, -1.25, -1.25, -1.25, -1d, -1d, -1d, -1d, -1d, -1d, -0.75, -0.75, -0.5, -0.5, -0.5, -0.5, -0.25, -0.25, -0.25, -0.25, 0.25, 0.25, 0.25, 0.25, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.5, 0.75, 0.75, 0.75, 0.75, 1d, 1d, 1.25, 1.25, 1.5, 1.5 };
	/// <summary>
	/// These are negative exponents on entropy / 2000 - 2. An entropy of exactly 4000 J/(kg K)
	/// makes that base 4000 / 2000 - 2 = 0, and those terms become infinite.
	/// </summary>
	private static readonly double[] TemperatureFromPressureEntropyASecondExponents = new double[] { -24d, -23d, -19d, -13d, -11d, -10d, -19d, -15d, -6d, -26d, -21d, -17d, -16d, -9d, -8d, -15d, -14d, -26d, -13d, -9d, -7d, -27d, -25d, -11d, -6d, 1d, 4d, 8d, 11d, 0d, 1d, 5d, 6d, 10d, 14d, 16d, 0d, 4d, 9d, 17d, 7d, 18d, 3d, 15d, 5d, 18d };
	private static readonly double[] TemperatureFromPressureEntropyBCoefficients = new double[] { 316876.65083497, 20.864175881858, -398593.99803599, -21.816058518877, 223697.85194242, -2784.1703445817, 9.920743607148, -75197.512299157, 2970.8605951158, -3.4406878548526, 0.38815564249115, 17511.29508575, -1423.7112854449, 1.0943803364167, 0.89971619308495, -3375.9740098958, 471.62885818355, -1.9188241993679, 0.41078580492196, -0.33465378172097, 1387.0034777505, -406.63326195838, 41.72734715961, 2.1932549434532, -1.0320050009077, 0.35882943516703, 0.0052511453726066, 12.838916450705, -2.8642437219381, 0.56912683664855, -0.099962954584931, -0.0032632037778459, 0.00023320922576723, -0.1533480985745, 0.029072288239902, 0.00037534702741167, 0.0017296691702411, -0.00038556050844504, -3.5017712292608e-05, -1.4566393631492e-05, 5.6420857267269e-06, 4.1286150074605e-08, -2.0684671118824e-08, 1.6409393674725e-09 };
	private static readonly double[] TemperatureFromPressureEntropyBFirstExponents = new double[] { -6d, -6d, -5d, -5d, -4d, -4d, -4d, -3d, -3d, -3d, -3d, -2d, -2d, -2d, -2d, -1d, -1d, -1d, -1d, -1d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 3d, 3d, 3d, 4d, 4d, 5d, 5d, 5d };
	private static readonly double[] TemperatureFromPressureEntropyBSecondExponents = new double[] { 0d, 11d, 0d, 11d, 0d, 1d, 11d, 0d, 1d, 11d, 12d, 0d, 1d, 6d, 10d, 0d, 1d, 5d, 8d, 9d, 0d, 1d, 2d, 4d, 5d, 6d, 9d, 0d, 1d, 2d, 3d, 7d, 8d, 0d, 1d, 5d, 0d, 1d, 3d, 0d, 1d, 0d, 1d, 2d };
	private static readonly double[] TemperatureFromPressureEntropyCCoefficients = new double[] { 909.68501005365, 2404.566708842, -591.6232638713, 541.45404128074, -270.98308411192, 979.76525097926, -469.66772959435, 14.399274604723, -19.104204230429, 5.3299167111971, -21.252975375934, -0.3114733441376, 0.60334840894623, -0.042764839702509, 0.0058185597255259, -0.014597008284753, 0.0056631175631027, -7.6155864584577e-05, 0.00022440342919332, -1.2561095013413e-05, 6.3323132660934e-07, -2.0541989675375e-06, 3.6405370390082e-08, -2.9759897789215e-09, 1.0136618529763e-08, 5.9925719692351e-12, -2.0677870105164e-11, -2.0874278181886e-11, 1.0162166825089e-10, -1.6429828281347e-10 };
	private static readonly double[] TemperatureFromPressureEntropyCFirstExponents = new double[] { -2d, -2d, -1d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 3d, 3d, 3d, 4d, 4d, 4d, 5d, 5d, 5d, 6d, 6d, 7d, 7d, 7d, 7d, 7d };
	private static readonly double[] TemperatureFromPressureEntropyCSecondExponents = new double[] { 0d, 1d, 0d, 0d, 1d, 2d, 3d, 0d, 1d, 3d, 4d, 0d, 1d, 2d, 0d, 1d, 5d, 0d, 1d, 4d, 0d, 1d, 2d, 0d, 1d, 0d, 1d, 3d, 4d, 5d };
	private static readonly double[] PressureFromEnthalpyEntropyACoefficients = new double[] { -0.0182575361923032, -0.125229548799536, 0.592290437320145, 6.04769706185122, 238.624965444474, -298.639090222922, 0.051225081304075, -0.437266515606486, 0.413336902999504, -5.16468254574773, -5.57014838445711, 12.8555037824478, 11.414410895329, -119.504225652714, -2847.7798596156, 4317.57846408006, 1.1289404080265, 1974.09186206319, 1516.12444706087, 0.0141324451421235, 0.585501282219601, -2.97258075863012, 5.94567314847319, -6236.56565798905, 9659.86235133332, 6.81500934948134, -6332.07286824489, -5.5891922446576, 0.0400645798472063 };
	private static readonly double[] PressureFromEnthalpyEntropyAFirstExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 3d, 3d, 3d, 3d, 3d, 4d, 5d, 5d, 6d, 7d };
	private static readonly double[] PressureFromEnthalpyEntropyASecondExponents = new double[] { 1d, 3d, 6d, 16d, 20d, 22d, 0d, 1d, 2d, 3d, 5d, 6d, 10d, 16d, 20d, 22d, 3d, 16d, 20d, 0d, 2d, 3d, 6d, 16d, 16d, 3d, 16d, 3d, 1d };
	private static readonly double[] PressureFromEnthalpyEntropyBCoefficients = new double[] { 0.0801496989929495, -0.543862807146111, 0.337455597421283, 8.9055545115745, 313.840736431485, 0.797367065977789, -1.2161697355624, 8.72803386937477, -16.9769781757602, -186.552827328416, 95115.9274344237, -18.9168510120494, -4334.0703719484, 543212633.012715, 0.144793408386013, 128.024559637516, -67230.9534071268, 33697238.0095287, -586.63419676272, -22140322476.9889, 1716.06668708389, -570817595.806302, -3121.09693178482, -2078413.8463301, 3056059461577.86, 3221.57004314333, 326810259797.295, -1441.04158934487, 410.694867802691, 109077066873.024, -24796465425889.3, 1888019068.65134, -123651009018773.0 };
	private static readonly double[] PressureFromEnthalpyEntropyBFirstExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 3d, 3d, 3d, 3d, 4d, 4d, 5d, 5d, 6d, 6d, 6d, 7d, 7d, 8d, 8d, 8d, 8d, 12d, 14d };
	private static readonly double[] PressureFromEnthalpyEntropyBSecondExponents = new double[] { 0d, 1d, 2d, 4d, 8d, 0d, 1d, 2d, 3d, 5d, 12d, 1d, 6d, 18d, 0d, 1d, 7d, 12d, 1d, 16d, 1d, 12d, 1d, 8d, 18d, 1d, 16d, 1d, 3d, 14d, 18d, 10d, 16d };
	private static readonly double[] PressureFromEnthalpyEntropyCCoefficients = new double[] { 0.112225607199012, -3.39005953606712, -32.0503911730094, -197.5973051049, -407.693861553446, 13294.3775222331, 1.70846839774007, 37.3694198142245, 3581.44365815434, 423014.446424664, -751071025.760063, 52.3446127607898, -228.351290812417, -960652.417056937, -80705929.2526074, 1626980172256.69, 0.772465073604171, 46392.9973837746, -13731788.5134128, 1704703926305.12, -25110462818730.8, 31774883083552.0, 53.8685623675312, -55308.9094625169, -1028615.22421405, 2042494187562.34, 273918446.626977, -2639631463126850.0, -1078908541.08088, -29649262098.0124, -1117549073234240.0 };
	private static readonly double[] PressureFromEnthalpyEntropyCFirstExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 2d, 2d, 3d, 3d, 3d, 3d, 3d, 4d, 5d, 5d, 5d, 5d, 6d, 6d, 10d, 12d, 16d };
	private static readonly double[] PressureFromEnthalpyEntropyCSecondExponents = new double[] { 0d, 1d, 2d, 3d, 4d, 8d, 0d, 2d, 5d, 8d, 14d, 2d, 3d, 7d, 10d, 18d, 0d, 5d, 8d, 16d, 18d, 18d, 1d, 4d, 6d, 14d, 8d, 18d, 7d, 7d, 10d };

	/// <summary>
	/// Evaluates the Gibbs energy at (p, T) with pi = p / 1 MPa and tau = 540 K / T. The stored
	/// Residual and its two derivatives are the whole dimensionless Gibbs energy, ideal part
	/// included, as the other region classes store it.
	/// </summary>
	internal static SteamState StateByPressureTemperature(double pressure, double temperature)
	{
		// Worked example: p = 1e+06 Pa and T = 540 K give pi = 1 and tau = 1, so the ln(pi) start
		// of gamma is 0.
		double pi = pressure / 1e+06;
		double tau = 540d / temperature;
		// Gamma starts from the ideal part's logarithm. A zero pressure gives -infinity and a
		// negative one gives NaN, which then carries into every derived property.
		double gamma = Math.Log(pi);
		// 1 / pi is the pi-derivative of ln(pi). The ideal sum depends only on tau, so this is the
		// whole ideal contribution to gammaPi.
		double gammaPi = 1d / pi;
		double gammaTau = 0d;
		for (int i = 0; i < IdealCoefficients.Length; i++)
		{
			gamma += IdealCoefficients[i] * Math.Pow(tau, IdealTauExponents[i]);
			// The derivative of n * tau^J is n * J * tau^(J - 1). For J = 0 the factor J makes the
			// term 0, so no special case is needed here as long as tau is non-zero.
			gammaTau += IdealCoefficients[i] * IdealTauExponents[i] * Math.Pow(tau, IdealTauExponents[i] - 1d);
		}
		// The residual sum is expanded about tau = 0.5; at 540 K this term is 0.5.
		double tauTerm = tau - 0.5;
		for (int i = 0; i < ResidualCoefficients.Length; i++)
		{
			// Each power is computed once per term: piPower is reused in gamma and gammaTau, and
			// tauPower in gamma and gammaPi.
			double piPower = Math.Pow(pi, ResidualPiExponents[i]);
			double tauPower = Math.Pow(tauTerm, ResidualTauExponents[i]);
			gamma += ResidualCoefficients[i] * piPower * tauPower;
			// This is the pi-derivative of n * pi^I * tauTerm^J, that is n * I * pi^(I - 1) *
			// tauTerm^J.
			gammaPi += ResidualCoefficients[i] * ResidualPiExponents[i] * Math.Pow(pi, ResidualPiExponents[i] - 1d) * tauPower;
			// Terms with exponent 0 are skipped, so tau = 0.5 (T = 1080 K) does not give 0 * infinity.
			if (ResidualTauExponents[i] != 0d)
			{
				gammaTau += ResidualCoefficients[i] * piPower * ResidualTauExponents[i] * Math.Pow(tauTerm, ResidualTauExponents[i] - 1d);
			}
		}
		// A fresh state is built on each call, and every property below comes from gamma and its
		// two derivatives. This lets a caller overwrite one field without changing the others.
		SteamState state = new SteamState();
		state.RegionCode = 2;
		state.Pressure = pressure;
		state.Temperature = temperature;
		// 461.526 J/(kg K) is the specific gas constant of water used by IAPWS-IF97, and h = R T
		// tau gammaTau.
		state.Enthalpy = 461.526 * temperature * (tau * gammaTau);
		// s = R (tau gammaTau - gamma) uses the whole gamma including ln(pi), so at fixed
		// temperature the entropy falls as pressure rises.
		state.Entropy = 461.526 * (tau * gammaTau - gamma);
		// With only the ideal part, gammaPi = 1 / pi and this reduces to R T / p. At 1e+06 Pa and
		// 540 K that is 461.526 * 540 / 1e+06 ≈ 0.2492 m3/kg before the residual correction.
		state.SpecificVolume = 461.526 * temperature / pressure * pi * gammaPi;
		// Density is set only here. The later stamping of SpecificVolume in the solve methods does
		// not change it.
		state.Density = 1d / state.SpecificVolume;
		state.Quality = -1d;
		// These fields are stored as evaluated at the input (p, T). The stamping in the other
		// methods touches only Enthalpy, Entropy and SpecificVolume, so these stay in step with
		// Pressure and Temperature.
		state.PressureRatio = pi;
		state.ReducedInverseTemperature = tau;
		state.Residual = gamma;
		state.ResidualPressureDerivative = gammaPi;
		state.ResidualTauDerivative = gammaTau;
		return state;
	}

	/// <summary>
	/// Backward estimate as in RegionOneProperties.EstimateStateFromPressureEnthalpy: T(p,h), then
	/// the Gibbs state, stamped with the input enthalpy. The clamp is region 2's own 273.15–1073.15
	/// K: above 1073.15 K the region-2 Gibbs energy at high pressure is far off (at 1e+08 Pa and
	/// 1850 K it gives a volume of about 1.5e+04 m3/kg), and the volume-entropy solve below probes
	/// the estimate over the whole pressure span.
	/// </summary>
	internal static SteamState StateByPressureEnthalpy(double pressure, double enthalpy)
	{
		// The backward equation picks its sub-region from pressure and enthalpy. A backward
		// temperature below 273.15 K or above 1073.15 K is evaluated at that limit instead.
		double temperature = Clamp(BackwardTemperatureFromPressureEnthalpy(pressure, enthalpy), 273.15, 1073.15);
		SteamState state = StateByPressureTemperature(pressure, temperature);
		// Only Enthalpy is replaced. Temperature, Entropy and SpecificVolume stay those of the
		// Gibbs state at the estimate, so after a clamp they no longer correspond to the stamped
		// enthalpy.
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// This follows the same pattern as the (p,h) estimate but uses T(p,s). The volume-entropy
	/// solve calls it at every trial pressure.
	/// </summary>
	internal static SteamState StateByPressureEntropy(double pressure, double entropy)
	{
		double temperature = Clamp(BackwardTemperatureFromPressureEntropy(pressure, entropy), 273.15, 1073.15);
		SteamState state = StateByPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		return state;
	}

	/// <summary>
	/// p(h,s), clamped to 611.213 Pa–1e+08 Pa, then the (p,h) estimate, stamped with the input
	/// entropy, as in RegionOneProperties.EstimateStateFromEnthalpyEntropy.
	/// </summary>
	internal static SteamState StateFromEnthalpyEntropy(double enthalpy, double entropy)
	{
		// The clamp keeps the pressure within the span the other solves search, 611.213 Pa to
		// 1e+08 Pa, before it feeds the (p,h) estimate.
		double pressure = Clamp(BackwardPressureFromEnthalpyEntropy(enthalpy, entropy), 611.213, 1e+08);
		// Temperature comes from T(p,h) at the clamped pressure, not from T(p,s), and this call
		// already stamps the input enthalpy.
		SteamState state = StateByPressureEnthalpy(pressure, enthalpy);
		state.Entropy = entropy;
		return state;
	}

	/// <summary>
	/// Temperature is searched from the saturation temperature (up to 1.65292e+07 Pa) or the B23
	/// boundary temperature (above it) up to 1073.15 K, the span of region 2 on that isobar.
	/// </summary>
	internal static SteamState StateByPressureVolume(double pressure, double volume)
	{
		// Example: at 1e+07 Pa the bracket starts at the saturation temperature, and at 2e+07 Pa
		// it starts at the B23 boundary temperature.
		double lower = pressure <= 1.65292e+07 ? SteamFormulas.SaturationTemperatureFromPressure(pressure) : SteamFormulas.BoundaryTemperatureFromPressure(pressure);
		// The residual is the Gibbs volume at the trial temperature minus the target. It changes
		// sign across the bracket only when the target volume lies between the volumes at its two
		// ends.
		double temperature = NumericSolver.Solve(new Func<double, double, double, double>(VolumeResidualByTemperature), pressure, volume, lower, 1073.15, 1e-18);
		// The state is re-evaluated at the solved temperature, because the solver returns only the
		// number.
		SteamState state = StateByPressureTemperature(pressure, temperature);
		// The stamped input replaces the Gibbs volume, so whatever residual the solve leaves does
		// not show in this field.
		state.SpecificVolume = volume;
		return state;
	}

	internal static SteamState StateByTemperatureEnthalpy(double temperature, double enthalpy)
	{
		// Here pressure is the unknown. The bracket runs from 611.213 Pa up to the top of region 2
		// on this isotherm; at 700 K, for example, the top is the B23 boundary pressure.
		double pressure = NumericSolver.Solve(new Func<double, double, double, double>(EnthalpyResidualByPressure), temperature, enthalpy, 611.213, UpperPressure(temperature), 1e-18);
		SteamState state = StateByPressureTemperature(pressure, temperature);
		state.Enthalpy = enthalpy;
		return state;
	}

	internal static SteamState StateByTemperatureEntropy(double temperature, double entropy)
	{
		// This uses the same pressure bracket as the enthalpy solve, with an entropy residual
		// instead.
		double pressure = NumericSolver.Solve(new Func<double, double, double, double>(EntropyResidualByPressure), temperature, entropy, 611.213, UpperPressure(temperature), 1e-18);
		SteamState state = StateByPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		return state;
	}

	internal static SteamState StateByTemperatureVolume(double temperature, double volume)
	{
		// This uses the same pressure bracket, with the Gibbs volume as the residual.
		double pressure = NumericSolver.Solve(new Func<double, double, double, double>(VolumeResidualByPressure), temperature, volume, 611.213, UpperPressure(temperature), 1e-18);
		SteamState state = StateByPressureTemperature(pressure, temperature);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// As RegionOneProperties.StateFromVolumeEnthalpy: pressure solved against the
	/// backward-estimate volume, then pressure and temperature refined together against the Gibbs
	/// volume and enthalpy, clamped to 611.213 Pa–1e+08 Pa and 273.15–2273.15 K, and the inputs
	/// stamped.
	/// </summary>
	internal static SteamState StateFromVolumeEnthalpy(double volume, double enthalpy)
	{
		// In the first stage each trial pressure calls the (p,h) backward estimate, so the volume
		// compared is the Gibbs volume at the clamped T(p,h) of that pressure, not at a solved
		// temperature.
		double pressure = NumericSolver.Solve(new Func<double, double, double, double>(EstimatedVolumeResidualByPressureEnthalpy), enthalpy, volume, 611.213, 1e+08, 1e-18);
		// The refinement starts from the clamped backward temperature at the pressure found above.
		double temperature = StateByPressureEnthalpy(pressure, enthalpy).Temperature;
		// The refinement evaluates StateByPressureTemperature at trial (p, T), reads volume and
		// enthalpy through the getters and matches them to the inputs. Each target is followed by
		// its own small number, 1e-12 beside the volume and 1e-3 beside the enthalpy. Pressure and
		// temperature are updated in place through ref.
		NumericSolver.Solve(new Func<double, double, SteamState>(StateByPressureTemperature), new Func<SteamState, double>(GetSpecificVolume), new Func<SteamState, double>(GetEnthalpy), volume, 1.0000000000000002e-12, enthalpy, 0.0010000000000000002, ref pressure, ref temperature);
		// The solved pair is clamped before the final evaluation. The temperature limit here is
		// 2273.15 K, not the 1073.15 K of the backward estimates.
		SteamState state = StateByPressureTemperature(Clamp(pressure, 611.213, 1e+08), Clamp(temperature, 273.15, 2273.15));
		// Both inputs are stamped over the Gibbs values; temperature and pressure stay those of
		// the clamped pair.
		state.Enthalpy = enthalpy;
		state.SpecificVolume = volume;
		return state;
	}

	internal static SteamState StateFromVolumeEntropy(double volume, double entropy)
	{
		// This uses the same two stages as the volume-enthalpy solve, with T(p,s) as the estimate
		// at each trial pressure.
		double pressure = NumericSolver.Solve(new Func<double, double, double, double>(EstimatedVolumeResidualByPressureEntropy), entropy, volume, 611.213, 1e+08, 1e-18);
		double temperature = StateByPressureEntropy(pressure, entropy).Temperature;
		// The small number beside the entropy target is 1e-4, compared with 1e-3 beside enthalpy
		// in the twin method.
		NumericSolver.Solve(new Func<double, double, SteamState>(StateByPressureTemperature), new Func<SteamState, double>(GetSpecificVolume), new Func<SteamState, double>(GetEntropy), volume, 1.0000000000000002e-12, entropy, 0.00010000000000000002, ref pressure, ref temperature);
		SteamState state = StateByPressureTemperature(Clamp(pressure, 611.213, 1e+08), Clamp(temperature, 273.15, 2273.15));
		state.Entropy = entropy;
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// The top of region 2 on an isotherm: the saturation pressure up to 623.15 K, the B23 boundary
	/// pressure up to 863.15 K, and 1e+08 Pa above.
	/// </summary>
	private static double UpperPressure(double temperature)
	{
		// Examples: 500 K returns the saturation pressure, 700 K the B23 boundary pressure, and
		// 900 K returns 1e+08 Pa.
		if (temperature <= 623.15)
		{
			return SteamFormulas.SaturationPressureFromTemperature(temperature);
		}
		// This test comes after the 623.15 K test, so it covers only 623.15 K to 863.15 K.
		if (temperature <= 863.15)
		{
			return SteamFormulas.BoundaryPressureFromTemperature(temperature);
		}
		return 1e+08;
	}

	private static double Clamp(double value, double lower, double upper)
	{
		// The lower limit is tested first, so Clamp(1200, 273.15, 1073.15) returns 1073.15 and
		// Clamp(200, 273.15, 1073.15) returns 273.15. A NaN value fails both comparisons and is
		// returned unchanged.
		if (value < lower)
		{
			return lower;
		}
		if (value > upper)
		{
			return upper;
		}
		return value;
	}

	/// <summary>
	/// The residual functions take the solved-for variable first, to fit NumericSolver's delegate
	/// shape (unknown, fixed variable, target).
	/// </summary>
	private static double VolumeResidualByTemperature(double temperature, double pressure, double volume)
	{
		// This is zero when the Gibbs volume at (pressure, trial temperature) equals the target.
		// Each call is a full Gibbs evaluation.
		return StateByPressureTemperature(pressure, temperature).SpecificVolume - volume;
	}

	private static double EnthalpyResidualByPressure(double pressure, double temperature, double enthalpy)
	{
		// This is zero when the Gibbs enthalpy at the trial pressure equals the target enthalpy.
		return StateByPressureTemperature(pressure, temperature).Enthalpy - enthalpy;
	}

	private static double EntropyResidualByPressure(double pressure, double temperature, double entropy)
	{
		// This is zero when the Gibbs entropy at the trial pressure equals the target entropy.
		return StateByPressureTemperature(pressure, temperature).Entropy - entropy;
	}

	private static double VolumeResidualByPressure(double pressure, double temperature, double volume)
	{
		return StateByPressureTemperature(pressure, temperature).SpecificVolume - volume;
	}

	private static double EstimatedVolumeResidualByPressureEnthalpy(double pressure, double enthalpy, double volume)
	{
		// This evaluates the backward (p,h) estimate, not the exact state, so its root is only the
		// starting pressure for the two-dimensional refinement.
		return StateByPressureEnthalpy(pressure, enthalpy).SpecificVolume - volume;
	}

	private static double EstimatedVolumeResidualByPressureEntropy(double pressure, double entropy, double volume)
	{
		// This evaluates the backward (p,s) estimate, so its root is the starting pressure for the
		// volume-entropy refinement.
		return StateByPressureEntropy(pressure, entropy).SpecificVolume - volume;
	}

	private static double GetSpecificVolume(SteamState state)
	{
		// The getters are passed as delegates to the two-dimensional solve to choose which fields
		// are matched to the targets.
		return state.SpecificVolume;
	}

	private static double GetEnthalpy(SteamState state)
	{
		return state.Enthalpy;
	}

	private static double GetEntropy(SteamState state)
	{
		return state.Entropy;
	}

	/// <summary>
	/// T(p,h) with pi = p / 1 MPa and eta = h / 2000 kJ/kg: sub-region 2a up to 4 MPa, then 2b at or
	/// below the B2bc pressure of h and 2c above it.
	/// </summary>
	private static double BackwardTemperatureFromPressureEnthalpy(double pressure, double enthalpy)
	{
		// Worked example: 3e+06 Pa and 3e+06 J/kg give pi = 3 and eta = 1.5. Since 3e+06 <= 4e+06,
		// sub-region 2a evaluates with second variable 1.5 - 2.1 = -0.6.
		double pi = pressure / 1e+06;
		double eta = enthalpy / 2e+06;
		if (pressure <= 4e+06)
		{
			return SumSeries(TemperatureFromPressureEnthalpyACoefficients, TemperatureFromPressureEnthalpyAFirstExponents, TemperatureFromPressureEnthalpyASecondExponents, pi, eta - 2.1);
		}
		// Above 4 MPa the split depends on enthalpy. When the B2bc pressure for this h is at or
		// above the input pressure, the point stays in 2b.
		if (pressure <= SteamFormulas.RegionTwoBcBoundaryPressureFromEnthalpy(enthalpy))
		{
			return SumSeries(TemperatureFromPressureEnthalpyBCoefficients, TemperatureFromPressureEnthalpyBFirstExponents, TemperatureFromPressureEnthalpyBSecondExponents, pi - 2d, eta - 2.6);
		}
		// pi + 25 is at least 25 for any non-negative pressure, so the negative first exponents of
		// 2c never meet a zero base.
		return SumSeries(TemperatureFromPressureEnthalpyCCoefficients, TemperatureFromPressureEnthalpyCFirstExponents, TemperatureFromPressureEnthalpyCSecondExponents, pi + 25d, eta - 1.8);
	}

	/// <summary>
	/// T(p,s): sub-region 2a up to 4 MPa, then 2b for s at or above 5850 J/(kg K) and 2c below.
	/// </summary>
	private static double BackwardTemperatureFromPressureEntropy(double pressure, double entropy)
	{
		// pi is unshifted in all three sub-regions; only the entropy variable changes form.
		double pi = pressure / 1e+06;
		if (pressure <= 4e+06)
		{
			// Worked example: s = 7000 J/(kg K) gives 7000 / 2000 - 2 = 1.5.
			return SumSeries(TemperatureFromPressureEntropyACoefficients, TemperatureFromPressureEntropyAFirstExponents, TemperatureFromPressureEntropyASecondExponents, pi, entropy / 2000d - 2d);
		}
		// The 5850 J/(kg K) split is tested only above 4 MPa. At or below 4 MPa every entropy uses
		// 2a.
		if (entropy >= 5850d)
		{
			// Worked example: s = 6000 J/(kg K) gives 10 - 6000 / 785.3 ≈ 2.3596.
			return SumSeries(TemperatureFromPressureEntropyBCoefficients, TemperatureFromPressureEntropyBFirstExponents, TemperatureFromPressureEntropyBSecondExponents, pi, 10d - entropy / 785.3);
		}
		// Worked example: s = 5500 J/(kg K) gives 2 - 5500 / 2925.1 ≈ 0.1197.
		return SumSeries(TemperatureFromPressureEntropyCCoefficients, TemperatureFromPressureEntropyCFirstExponents, TemperatureFromPressureEntropyCSecondExponents, pi, 2d - entropy / 2925.1);
	}

	/// <summary>
	/// p(h,s): sub-region 2a at or below the h_2ab(s) boundary enthalpy, then 2b for s at or above
	/// 5850 J/(kg K) and 2c below. Each sum gives the fourth root of the reduced pressure.
	/// </summary>
	private static double BackwardPressureFromEnthalpyEntropy(double enthalpy, double entropy)
	{
		double sum;
		// The 2a test comes first and uses enthalpy, so a point at or below h_2ab(s) is in 2a
		// whatever its entropy. The 5850 J/(kg K) entropy split applies only above that boundary.
		if (enthalpy <= SteamFormulas.RegionTwoAbBoundaryEnthalpyFromEntropy(entropy))
		{
			sum = SumSeries(PressureFromEnthalpyEntropyACoefficients, PressureFromEnthalpyEntropyAFirstExponents, PressureFromEnthalpyEntropyASecondExponents, enthalpy / 4.2e+06 - 0.5, entropy / 12000d - 1.2);
			// Worked example: a sum of 0.9 gives 4e+06 * 0.6561 = 2.6244e+06 Pa. The even power
			// drops the sum's sign, so a negative sum still yields a positive pressure.
			return 4e+06 * sum * sum * sum * sum;
		}
		if (entropy >= 5850d)
		{
			sum = SumSeries(PressureFromEnthalpyEntropyBCoefficients, PressureFromEnthalpyEntropyBFirstExponents, PressureFromEnthalpyEntropyBSecondExponents, enthalpy / 4.1e+06 - 0.6, entropy / 7900d - 1.01);
			// Sub-regions 2b and 2c scale the fourth power by 1e+08 Pa, not the 4e+06 Pa of 2a.
			return 1e+08 * sum * sum * sum * sum;
		}
		sum = SumSeries(PressureFromEnthalpyEntropyCCoefficients, PressureFromEnthalpyEntropyCFirstExponents, PressureFromEnthalpyEntropyCSecondExponents, enthalpy / 3.5e+06 - 0.7, entropy / 5900d - 1.1);
		return 1e+08 * sum * sum * sum * sum;
	}

	/// <summary>
	/// The sum of coefficient * first^I * second^J over parallel arrays.
	/// </summary>
	private static double SumSeries(double[] coefficients, double[] firstExponents, double[] secondExponents, double first, double second)
	{
		// Terms are added in array order. Math.Pow(0, 0) is 1, so exponent-0 terms add their full
		// coefficient even when a reduced variable is 0. A zero base with a negative exponent
		// gives infinity, and a negative base with a non-integer exponent gives NaN.
		double sum = 0d;
		for (int i = 0; i < coefficients.Length; i++)
		{
			sum += coefficients[i] * Math.Pow(first, firstExponents[i]) * Math.Pow(second, secondExponents[i]);
		}
		return sum;
	}
}
