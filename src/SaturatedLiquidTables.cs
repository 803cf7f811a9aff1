/// <summary>
/// Holds fixed numeric tables, set once when the class is first used: three arrays of StateVector
/// rows, thirty StateVector reference states and three SegmentTable entries that bundle them. The
/// row arrays are sorted by ascending Scale and join end to end. The last row of SteamRows equals
/// the first of BoundaryRows, and the last of BoundaryRows equals the first of SaturationRows, so
/// together they cover Scale 273.15 to 623.15. Each SegmentTable takes one row array and ten
/// reference states, picked from A to AD at a stride of three. Every value is a literal; nothing is
/// computed or read from outside.
/// </summary>
internal static class SaturatedLiquidTables {
 /// <summary>
 /// Ten rows with Scale from 273.15 to 277.135047 in equal steps of 0.442783 (3.985047 over nine
 /// gaps). The field is writable, so assigning a new array to it later would leave TableSections[0]
 /// still holding the old array.
 /// </summary>
 internal static StateVector[] SteamRows;
 /// <summary>
 /// Five rows spanning Scale 277.135047 to 278.15 in steps of 0.25373825 (1.014953 over four gaps),
 /// a finer spacing than SteamRows. Its first row repeats SteamRows[9] and its last repeats
 /// SaturationRows[0], so it bridges the other two arrays with no gap in Scale.
 /// </summary>
 internal static StateVector[] BoundaryRows;
 /// <summary>
 /// Sixty rows from Scale 278.15 to 623.15; 345 over 59 gaps gives a step of about 5.8474576,
 /// roughly thirteen times the SteamRows step. Magnitude grows from about 872.6 to 1.65292e7, near
 /// 19,000-fold, and Offset, Rate and Coefficient also rise at every row.
 /// </summary>
 internal static StateVector[] SaturationRows;
 /// <summary>
 /// Thirty reference states, A through AD, each with Kind 0 and with Scale and Bias of 0.0. They
 /// fall into five runs of six (A–F, G–L, M–R, S–X, Y–AD). In each run the first three states are
 /// positive or zero in every field and the last three are negative or zero, and each SegmentTable
 /// takes two states from every run.
 /// </summary>
 internal static StateVector ReferenceStateA;
 internal static StateVector ReferenceStateB;
 internal static StateVector ReferenceStateC;
 internal static StateVector ReferenceStateD;
 internal static StateVector ReferenceStateE;
 internal static StateVector ReferenceStateF;
 internal static StateVector ReferenceStateG;
 internal static StateVector ReferenceStateH;
 internal static StateVector ReferenceStateI;
 internal static StateVector ReferenceStateJ;
 internal static StateVector ReferenceStateK;
 internal static StateVector ReferenceStateL;
 internal static StateVector ReferenceStateM;
 internal static StateVector ReferenceStateN;
 internal static StateVector ReferenceStateO;
 internal static StateVector ReferenceStateP;
 internal static StateVector ReferenceStateQ;
 internal static StateVector ReferenceStateR;
 internal static StateVector ReferenceStateS;
 internal static StateVector ReferenceStateT;
 internal static StateVector ReferenceStateU;
 internal static StateVector ReferenceStateV;
 internal static StateVector ReferenceStateW;
 internal static StateVector ReferenceStateX;
 internal static StateVector ReferenceStateY;
 internal static StateVector ReferenceStateZ;
 internal static StateVector ReferenceStateAA;
 internal static StateVector ReferenceStateAB;
 internal static StateVector ReferenceStateAC;
 internal static StateVector ReferenceStateAD;
 /// <summary>
 /// Index 0 holds the section over SteamRows, index 1 the one over BoundaryRows and index 2 the one
 /// over SaturationRows, so the index order follows ascending Scale.
 /// </summary>
 internal static SegmentTable[] TableSections;

 /// <summary>
 /// Runs once, before the first use of any member of this class. It fills the row arrays, then the
 /// reference states, and only then builds the sections, because each section stores what the
 /// fields hold at that moment; building sections first would leave Markers null. An exception
 /// thrown here surfaces as TypeInitializationException on every later use of the class.
 /// </summary>
 static SaturatedLiquidTables() {
  // Declared up front but filled only near the end; each one is stored into its slot of the local
  // sections array.
  SegmentTable steamTable;
  SegmentTable boundaryTable;
  SegmentTable saturationTable;
  // This one local variable is reused for all three row arrays. Each array is stored in its static
  // field before rows is pointed at a new array, so the three stored arrays stay separate.
  StateVector[] rows = new StateVector[10];
  // Lowest Scale in all three arrays. This is the only row whose Offset and Rate are negative;
  // both turn positive by rows[1]. Every row in all three arrays has Kind 4 and Bias 0.0.
  rows[0] = new StateVector() { Kind = 4, Magnitude = 611.213, Scale = 273.15, Offset = -41.5878256593139, Rate = -0.154549591921172, Coefficient = 0.00100020697732425, Bias = 0.0 };
  // Scale climbs by 0.442783 per row here: 273.15 + 0.442783 = 273.592783, and nine such steps
  // reach 277.135047 at rows[9]. Magnitude, Offset and Rate rise at each step, while Coefficient
  // falls slightly through all ten rows.
  rows[1] = new StateVector() { Kind = 4, Magnitude = 631.162985810188, Scale = 273.592783, Offset = 1826.60018216617, Rate = 6.67926189538868, Coefficient = 0.00100017860404517, Bias = 0.0 };
  rows[2] = new StateVector() { Kind = 4, Magnitude = 651.688224476636, Scale = 274.035566, Offset = 3694.11213218712, Rate = 13.4995513167394, Coefficient = 0.00100015376234515, Bias = 0.0 };
  rows[3] = new StateVector() { Kind = 4, Magnitude = 672.802613494427, Scale = 274.478349, Offset = 5560.97373069055, Rate = 20.3064560148557, Coefficient = 0.0010001323973665, Bias = 0.0 };
  rows[4] = new StateVector() { Kind = 4, Magnitude = 694.520660819967, Scale = 274.921132, Offset = 7427.20961712782, Rate = 27.1001087824141, Coefficient = 0.00100011445579117, Bias = 0.0 };
  rows[5] = new StateVector() { Kind = 4, Magnitude = 716.857166644848, Scale = 275.363915, Offset = 9292.8434100331, Rate = 33.8806380593813, Coefficient = 0.00100009988578941, Bias = 0.0 };
  rows[6] = new StateVector() { Kind = 4, Magnitude = 739.827227760716, Scale = 275.806698, Offset = 11157.8977512981, Rate = 40.6481681216299, Coefficient = 0.00100008863697007, Bias = 0.0 };
  rows[7] = new StateVector() { Kind = 4, Magnitude = 763.44624195937, Scale = 276.249481, Offset = 13022.3943485805, Rate = 47.4028192612755, Coefficient = 0.00100008066033275, Bias = 0.0 };
  rows[8] = new StateVector() { Kind = 4, Magnitude = 787.72991246773, Scale = 276.692264, Offset = 14886.3540159045, Rate = 54.1447079590411, Coefficient = 0.00100007590822175, Bias = 0.0 };
  // Last steam row; BoundaryRows[0] repeats these exact values, so the join point appears at the
  // end of one table and the start of the next.
  rows[9] = new StateVector() { Kind = 4, Magnitude = 812.694252417588, Scale = 277.135047, Offset = 16749.7967125436, Rate = 60.8739470490326, Coefficient = 0.0010000743342817, Bias = 0.0 };
  // Published before rows is reassigned; reassigning first would leave nothing referring to this
  // array.
  SteamRows = rows;
  rows = new StateVector[5];
  // A separate StateVector with the same values as SteamRows[9], not a shared reference, so
  // editing one leaves the other unchanged.
  rows[0] = new StateVector() { Kind = 4, Magnitude = 812.694252417588, Scale = 277.135047, Offset = 16749.7967125436, Rate = 60.8739470490326, Coefficient = 0.0010000743342817, Bias = 0.0 };
  // Scale now moves by 0.25373825: 277.135047 + 0.25373825 = 277.38878525. Coefficient turns
  // upward from here, so its smallest value among all row arrays, about 0.0010000743, sits at the
  // join in rows[0] and SteamRows[9].
  rows[1] = new StateVector() { Kind = 4, Magnitude = 827.313240493487, Scale = 277.38878525, Offset = 17817.4230824724, Rate = 64.7245005315789, Coefficient = 0.00100007484731628, Bias = 0.0 };
  rows[2] = new StateVector() { Kind = 4, Magnitude = 842.164229251079, Scale = 277.6425235, Offset = 18884.8894700658, Rate = 68.5709560561447, Coefficient = 0.00100007638089316, Bias = 0.0 };
  rows[3] = new StateVector() { Kind = 4, Magnitude = 857.250373029823, Scale = 277.89626175, Offset = 19952.1992785236, Rate = 72.413333350075, Coefficient = 0.00100007892683562, Bias = 0.0 };
  // Ends exactly at Scale 278.15 with the same values as SaturationRows[0], closing the gap
  // between the fine and coarse tables.
  rows[4] = new StateVector() { Kind = 4, Magnitude = 872.574861129519, Scale = 278.15, Offset = 21019.3558309523, Rate = 76.2516517984993, Coefficient = 0.00100008247709321, Bias = 0.0 };
  BoundaryRows = rows;
  // Sixty slots, all filled below by rows[0] through rows[59]; this length equals the SegmentCount
  // given to saturationTable.
  rows = new StateVector[60];
  // Repeats BoundaryRows[4], so the coarse table starts where the boundary table ends.
  rows[0] = new StateVector() { Kind = 4, Magnitude = 872.574861129519, Scale = 278.15, Offset = 21019.3558309523, Rate = 76.2516517984993, Coefficient = 0.00100008247709321, Bias = 0.0 };
  // The step is (623.15 − 278.15) / 59 ≈ 5.8474576, so this row sits at 278.15 + 5.8474576 ≈
  // 283.9974576; later Scale values show that inexact step in their trailing digits.
  rows[1] = new StateVector() { Kind = 4, Magnitude = 1299.69499406612, Scale = 283.997457627119, Offset = 45576.3990398038, Rate = 163.622361103515, Coefficient = 0.00100042565499042, Bias = 0.0 };
  rows[2] = new StateVector() { Kind = 4, Magnitude = 1901.11394141373, Scale = 289.844915254237, Offset = 70083.1364145269, Rate = 249.036238009858, Coefficient = 0.00100121855191372, Bias = 0.0 };
  rows[3] = new StateVector() { Kind = 4, Magnitude = 2733.99681284697, Scale = 295.692372881356, Offset = 94558.2114647546, Rate = 332.634999841756, Coefficient = 0.00100240206473203, Bias = 0.0 };
  rows[4] = new StateVector() { Kind = 4, Magnitude = 3869.59861397983, Scale = 301.539830508475, Offset = 119013.449173833, Rate = 414.529128522243, Coefficient = 0.00100393264997705, Bias = 0.0 };
  rows[5] = new StateVector() { Kind = 4, Magnitude = 5395.4867786069, Scale = 307.387288135593, Offset = 143457.026595325, Rate = 494.810688259989, Coefficient = 0.0010057774808849, Bias = 0.0 };
  rows[6] = new StateVector() { Kind = 4, Magnitude = 7417.85705460463, Scale = 313.234745762712, Offset = 167895.21109153, Rate = 573.560313755589, Coefficient = 0.0010079113262939, Bias = 0.0 };
  rows[7] = new StateVector() { Kind = 4, Magnitude = 10063.9066232726, Scale = 319.082203389831, Offset = 192333.294984425, Rate = 650.85100709165, Coefficient = 0.00101031449973961, Bias = 0.0 };
  rows[8] = new StateVector() { Kind = 4, Magnitude = 13484.2264672551, Scale = 324.929661016949, Offset = 216776.084978657, Rate = 726.750205317961, Coefficient = 0.00101297148446751, Bias = 0.0 };
  rows[9] = new StateVector() { Kind = 4, Magnitude = 17855.1747067336, Scale = 330.777118644068, Offset = 241228.14987845, Rate = 801.320925371357, Coefficient = 0.00101586999268564, Bias = 0.0 };
  rows[10] = new StateVector() { Kind = 4, Magnitude = 23381.193797672, Scale = 336.624576271187, Offset = 265693.941303138, Rate = 874.622427556504, Coefficient = 0.00101900030892118, Bias = 0.0 };
  rows[11] = new StateVector() { Kind = 4, Magnitude = 30297.0369471337, Scale = 342.472033898305, Offset = 290177.851187551, Rate = 946.710635488781, Coefficient = 0.00102235482291269, Bias = 0.0 };
  rows[12] = new StateVector() { Kind = 4, Magnitude = 38869.8726106074, Scale = 348.319491525424, Offset = 314684.240766448, Rate = 1017.6384378912, Coefficient = 0.00102592769161662, Bias = 0.0 };
  rows[13] = new StateVector() { Kind = 4, Magnitude = 49401.2402274304, Scale = 354.166949152543, Offset = 339217.459253573, Rate = 1087.45593601878, Coefficient = 0.001029714591156, Bias = 0.0 };
  rows[14] = new StateVector() { Kind = 4, Magnitude = 62228.8351509133, Scale = 360.014406779661, Offset = 363781.861205134, Rate = 1156.21066731106, Coefficient = 0.00103371253294034, Bias = 0.0 };
  rows[15] = new StateVector() { Kind = 4, Magnitude = 77728.105783289, Scale = 365.86186440678, Offset = 388381.826516473, Rate = 1223.94781850458, Coefficient = 0.00103791972675501, Bias = 0.0 };
  rows[16] = new StateVector() { Kind = 4, Magnitude = 96313.6510058342, Scale = 371.709322033899, Offset = 413021.784347298, Rate = 1290.71043275163, Coefficient = 0.00104233547918143, Bias = 0.0 };
  rows[17] = new StateVector() { Kind = 4, Magnitude = 118440.410914093, Scale = 377.556779661017, Offset = 437706.240965155, Rate = 1356.53961129219, Coefficient = 0.00104696011937961, Bias = 0.0 };
  rows[18] = new StateVector() { Kind = 4, Magnitude = 144604.648482617, Scale = 383.404237288136, Offset = 462439.810937067, Rate = 1421.47470868116, Coefficient = 0.00105179494672999, Bias = 0.0 };
  rows[19] = new StateVector() { Kind = 4, Magnitude = 175344.723991495, Scale = 389.251694915255, Offset = 487227.250939364, Rate = 1485.553520251, Coefficient = 0.00105684219652131, Bias = 0.0 };
  rows[20] = new StateVector() { Kind = 4, Magnitude = 211241.667786338, Scale = 395.099152542373, Offset = 512073.495498911, Rate = 1548.81246072672, Coefficient = 0.0010621050210574, Bias = 0.0 };
  rows[21] = new StateVector() { Kind = 4, Magnitude = 252919.560187587, Scale = 400.946610169492, Offset = 536983.694115379, Rate = 1611.28673335261, Coefficient = 0.00106758748441122, Bias = 0.0 };
  rows[22] = new StateVector() { Kind = 4, Magnitude = 301045.73011617, Scale = 406.794067796611, Offset = 561963.249384498, Rate = 1673.01048936738, Coefficient = 0.00107329456969326, Bias = 0.0 };
  rows[23] = new StateVector() { Kind = 4, Magnitude = 356330.786286056, Scale = 412.641525423729, Offset = 587017.855916124, Rate = 1734.01697809518, Coefficient = 0.00107923219819701, Bias = 0.0 };
  rows[24] = new StateVector() { Kind = 4, Magnitude = 419528.496672913, Scale = 418.488983050848, Offset = 612153.540004524, Rate = 1794.33868827832, Coefficient = 0.00108540726018924, Bias = 0.0 };
  rows[25] = new StateVector() { Kind = 4, Magnitude = 491435.533456833, Scale = 424.336440677967, Offset = 637376.700157076, Rate = 1854.00748156078, Coefficient = 0.00109182765746153, Bias = 0.0 };
  rows[26] = new StateVector() { Kind = 4, Magnitude = 572891.101819633, Scale = 430.183898305085, Offset = 662694.148722095, Rate = 1913.05471925023, Coefficient = 0.00109850235808014, Bias = 0.0 };
  rows[27] = new StateVector() { Kind = 4, Magnitude = 664776.471922204, Scale = 436.031355932204, Offset = 688113.154980306, Rate = 1971.51138365579, Coefficient = 0.00110544146408597, Bias = 0.0 };
  rows[28] = new StateVector() { Kind = 4, Magnitude = 768014.434166536, Scale = 441.878813559323, Offset = 713641.49018292, Rate = 2029.40819543718, Coefficient = 0.00111265629322587, Bias = 0.0 };
  rows[29] = new StateVector() { Kind = 4, Magnitude = 883568.698534475, Scale = 447.726271186441, Offset = 739287.475139292, Rate = 2086.77572852713, Coefficient = 0.0011201594761635, Bias = 0.0 };
  // From here Magnitude is written in exponent form; 1.01244325946649e+06 is about 1,012,443 and
  // continues the same upward run.
  rows[30] = new StateVector() { Kind = 4, Magnitude = 1.01244325946649e+06, Scale = 453.57372881356, Offset = 765060.031087431, Rate = 2143.64452432271, Coefficient = 0.00112796507104991, Bias = 0.0 };
  rows[31] = new StateVector() { Kind = 4, Magnitude = 1.15568174847659e+06, Scale = 459.421186440679, Offset = 790968.734732425, Rate = 2200.04520700627, Coefficient = 0.00113608869786418, Bias = 0.0 };
  rows[32] = new StateVector() { Kind = 4, Magnitude = 1.31436679757608e+06, Scale = 465.268644067797, Offset = 817023.878525431, Rate = 2256.00860207955, Coefficient = 0.00114454769560942, Bias = 0.0 };
  rows[33] = new StateVector() { Kind = 4, Magnitude = 1.48961943768673e+06, Scale = 471.116101694916, Offset = 843236.537498254, Rate = 2311.56586050809, Coefficient = 0.00115336130632817, Bias = 0.0 };
  rows[34] = new StateVector() { Kind = 4, Magnitude = 1.68259855766029e+06, Scale = 476.963559322035, Offset = 869618.644289939, Rate = 2366.74859131786, Coefficient = 0.00116255089106146, Bias = 0.0 };
  rows[35] = new StateVector() { Kind = 4, Magnitude = 1.89450045139703e+06, Scale = 482.811016949154, Offset = 896183.074433444, Rate = 2421.58900611078, Coefficient = 0.00117214018441789, Bias = 0.0 };
  rows[36] = new StateVector() { Kind = 4, Magnitude = 2.12655848300126e+06, Scale = 488.658474576272, Offset = 922943.744550381, Rate = 2476.12007982778, Coefficient = 0.00118215559646777, Bias = 0.0 };
  rows[37] = new StateVector() { Kind = 4, Magnitude = 2.38004290308332e+06, Scale = 494.505932203391, Offset = 949915.726876942, Rate = 2530.3757332552, Coefficient = 0.00119262657339096, Bias = 0.0 };
  rows[38] = new StateVector() { Kind = 4, Magnitude = 2.65626085341e+06, Scale = 500.35338983051, Offset = 977115.384569272, Rate = 2584.39104431655, Coefficient = 0.00120358603188419, Bias = 0.0 };
  rows[39] = new StateVector() { Kind = 4, Magnitude = 2.9565566023605e+06, Scale = 506.200847457628, Offset = 1.00456053357862e+06, Rate = 2638.20249720683, Coefficient = 0.00121507088703578, Bias = 0.0 };
  rows[40] = new StateVector() { Kind = 4, Magnitude = 3.28231206037715e+06, Scale = 512.048305084747, Offset = 1.03227063862775e+06, Rate = 2691.84828101755, Coefficient = 0.00122712269956059, Bias = 0.0 };
  rows[41] = new StateVector() { Kind = 4, Magnitude = 3.63494763320763e+06, Scale = 517.895762711865, Offset = 1.0602670530687e+06, Rate = 2745.36865281063, Coefficient = 0.0012397884764663, Bias = 0.0 };
  rows[42] = new StateVector() { Kind = 4, Magnitude = 4.01592348175085e+06, Scale = 523.743220338984, Offset = 1.0885733153042e+06, Rate = 2798.80638432721, Coefficient = 0.00125312167011717, Bias = 0.0 };
  rows[43] = new StateVector() { Kind = 4, Magnitude = 4.4267412714323e+06, Scale = 529.590677966103, Offset = 1.11721551820473e+06, Rate = 2852.20731692286, Coefficient = 0.00126718343524852, Bias = 0.0 };
  rows[44] = new StateVector() { Kind = 4, Magnitude = 4.86894651218679e+06, Scale = 535.438135593221, Offset = 1.14622277277552e+06, Rate = 2905.62105619264, Coefficient = 0.00128204422291727, Bias = 0.0 };
  rows[45] = new StateVector() { Kind = 4, Magnitude = 5.34413161356471e+06, Scale = 541.28559322034, Offset = 1.17562779341416e+06, Rate = 2959.10184627114, Coefficient = 0.00129778581568681, Bias = 0.0 };
  rows[46] = new StateVector() { Kind = 4, Magnitude = 5.85393980992841e+06, Scale = 547.133050847459, Offset = 1.20546763946571e+06, Rate = 3012.70967379841, Coefficient = 0.00131450393990955, Bias = 0.0 };
  rows[47] = new StateVector() { Kind = 4, Magnitude = 6.4000701505245e+06, Scale = 552.980508474577, Offset = 1.23578465612361e+06, Rate = 3066.51166228934, Coefficient = 0.00133231162800369, Bias = 0.0 };
  rows[48] = new StateVector() { Kind = 4, Magnitude = 6.98428380172254e+06, Scale = 558.827966101696, Offset = 1.26662766658396e+06, Rate = 3120.5838281764, Coefficient = 0.00135134354512196, Bias = 0.0 };
  rows[49] = new StateVector() { Kind = 4, Magnitude = 7.60841197857759e+06, Scale = 564.675423728814, Offset = 1.29805347748047e+06, Rate = 3175.0132813722, Coefficient = 0.00137176154519737, Bias = 0.0 };
  rows[50] = new StateVector() { Kind = 4, Magnitude = 8.27436591685005e+06, Scale = 570.522881355933, Offset = 1.3301287773032e+06, Rate = 3229.90097667719, Coefficient = 0.00139376180891701, Bias = 0.0 };
  rows[51] = new StateVector() { Kind = 4, Magnitude = 8.98414942458825e+06, Scale = 576.370338983052, Offset = 1.36293255479813e+06, Rate = 3285.36519485071, Coefficient = 0.00141758413204209, Bias = 0.0 };
  rows[52] = new StateVector() { Kind = 4, Magnitude = 9.73987472918982e+06, Scale = 582.21779661017, Offset = 1.39655929818551e+06, Rate = 3341.54614688685, Coefficient = 0.00144352450477019, Bias = 0.0 };
  rows[53] = new StateVector() { Kind = 4, Magnitude = 1.05437825844152e+07, Scale = 588.065254237289, Offset = 1.43112357565018e+06, Rate = 3398.61264158273, Coefficient = 0.00147195351998972, Bias = 0.0 };
  rows[54] = new StateVector() { Kind = 4, Magnitude = 1.13982679588962e+07, Scale = 593.912711864407, Offset = 1.46676734739003e+06, Rate = 3456.77294831296, Coefficient = 0.00150334616420373, Bias = 0.0 };
  rows[55] = new StateVector() { Kind = 4, Magnitude = 1.23059131553211e+07, Scale = 599.760169491526, Offset = 1.50367278683279e+06, Rate = 3516.29420929129, Coefficient = 0.00153833421476157, Bias = 0.0 };
  rows[56] = new StateVector() { Kind = 4, Magnitude = 1.32695310203766e+07, Scale = 605.607627118645, Offset = 1.54208566783778e+06, Rate = 3577.53819830881, Coefficient = 0.00157780149125096, Bias = 0.0 };
  rows[57] = new StateVector() { Kind = 4, Magnitude = 1.42922222264438e+07, Scale = 611.455084745763, Offset = 1.58235715609774e+06, Rate = 3641.02519242169, Coefficient = 0.001623053363594, Bias = 0.0 };
  rows[58] = new StateVector() { Kind = 4, Magnitude = 1.53774529634751e+07, Scale = 617.302542372882, Offset = 1.62501339572618e+06, Rate = 3707.53934413417, Coefficient = 0.00167609888900258, Bias = 0.0 };
  // Upper Scale bound of 623.15; this row's Magnitude, Rate and Coefficient are the largest in all
  // three row arrays.
  rows[59] = new StateVector() { Kind = 4, Magnitude = 1.65292e+07, Scale = 623.15, Offset = 1.67085787871885e+06, Rate = 3778.28069482193, Coefficient = 0.00174006950940657, Bias = 0.0 };
  // Last use of rows; the reference states below are stored straight into their own fields.
  SaturationRows = rows;
  // Goes to steamTable.MarkerSix. Its Coefficient, 2.18991174941032e-16, equals that of
  // ReferenceStateS, which steamTable takes as MarkerNine.
  ReferenceStateA = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 0.14925748665353,
   Rate = 0.134152724174155,
   Coefficient = 2.18991174941032e-16,
   Bias = 0.0
  };
  // Goes to boundaryTable.MarkerSix; its Offset and Rate are roughly a thousand times smaller than
  // those of ReferenceStateA.
  ReferenceStateB = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 0.000124140246907746,
   Rate = 0.00013031201300334,
   Coefficient = 2.1899211202896e-16,
   Bias = 0.0
  };
  // Goes to saturationTable.MarkerSix. With A and B it forms the positive half of the A–F run; D
  // to F below take MarkerOne in the same table order.
  ReferenceStateC = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 0.0349220611458239,
   Rate = 0.036502428493348,
   Coefficient = 7.02361030032879e-05,
   Bias = 0.0
  };
  // Goes to steamTable.MarkerOne as the negative partner of A; Offset and Rate are near 1e-13 in
  // size while Coefficient is near 5.5e-7.
  ReferenceStateD = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = -1.87650201486675e-13,
   Rate = -1.67162394514503e-13,
   Coefficient = -5.51481447978367e-07,
   Bias = 0.0
  };
  ReferenceStateE = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = -1.26467940976908e-14,
   Rate = -1.33961913559807e-14,
   Coefficient = -1.28330360144241e-07,
   Bias = 0.0
  };
  // Goes to saturationTable.MarkerOne; its Coefficient, about −6.76e-4, is far larger in size than
  // its Offset and Rate.
  ReferenceStateF = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = -7.44072024849161e-05,
   Rate = -2.65694852049737e-05,
   Coefficient = -0.000675759945908752,
   Bias = 0.0
  };
  // Opens the G–L run, which feeds MarkerSeven and MarkerTwo of the three tables; G goes to
  // steamTable.MarkerSeven.
  ReferenceStateG = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 0.00180221724725808,
   Rate = 0.00825176191866423,
   Coefficient = 1.7035361728325e-13,
   Bias = 0.0
  };
  // Goes to boundaryTable.MarkerSeven; Coefficient is exactly 0.0 here, as it is in
  // ReferenceStateI.
  ReferenceStateH = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 1.1815148764431e-06,
   Rate = 8.26026480215637e-06,
   Coefficient = 0.0,
   Bias = 0.0
  };
  ReferenceStateI = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 0.000251050658711527,
   Rate = 0.00223238325125217,
   Coefficient = 0.0,
   Bias = 0.0
  };
  ReferenceStateJ = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = -7.98100975759119e-09,
   Rate = -1.4862677665367e-10,
   Coefficient = -4.49266381320951e-07,
   Bias = 0.0
  };
  // Goes to boundaryTable.MarkerTwo; only Coefficient is nonzero, with Offset and Rate both
  // exactly 0.0.
  ReferenceStateK = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = 0.0,
   Rate = 0.0,
   Coefficient = -1.29343589189636e-07,
   Bias = 0.0
  };
  ReferenceStateL = new StateVector() {
   Kind = 0,
   Magnitude = 0.0,
   Scale = 0.0,
   Offset = -0.000283776127321013,
   Rate = -0.000168587966217137,
   Coefficient = -0.000957624575621478,
   Bias = 0.0
  };
  // Opens the M–R run, used for MarkerEight and MarkerThree. These six states set Magnitude and
  // leave Offset at exactly 0.0, the reverse of A–L, where Magnitude is 0.0.
  ReferenceStateM = new StateVector() {
   Kind = 0,
   Magnitude = 1.14076314323976e-14,
   Scale = 0.0,
   Offset = 0.0,
   Rate = 0.00671298386950758,
   Coefficient = 4.37982349882064e-16,
   Bias = 0.0
  };
  ReferenceStateN = new StateVector() {
   Kind = 0,
   Magnitude = 8.32746537674223e-15,
   Scale = 0.0,
   Offset = 0.0,
   Rate = 7.08746408204176e-06,
   Coefficient = 2.18991554531645e-16,
   Bias = 0.0
  };
  ReferenceStateO = new StateVector() {
   Kind = 0,
   Magnitude = 0.000192909849740566,
   Scale = 0.0,
   Offset = 0.0,
   Rate = 0.00198451296453042,
   Coefficient = 2.12373689140514e-14,
   Bias = 0.0
  };
  ReferenceStateP = new StateVector() {
   Kind = 0,
   Magnitude = -0.000117184629567532,
   Scale = 0.0,
   Offset = 0.0,
   Rate = -5.38564211729888e-14,
   Coefficient = -4.47944355627525e-07,
   Bias = 0.0
  };
  ReferenceStateQ = new StateVector() {
   Kind = 0,
   Magnitude = -3.58179621491862e-05,
   Scale = 0.0,
   Offset = 0.0,
   Rate = -1.54602900138757e-14,
   Coefficient = -1.29353305230087e-07,
   Bias = 0.0
  };
  // Goes to saturationTable.MarkerThree; its Magnitude, about −0.0176, is the largest in size
  // within the M–R run.
  ReferenceStateR = new StateVector() {
   Kind = 0,
   Magnitude = -0.0176170811774417,
   Scale = 0.0,
   Offset = 0.0,
   Rate = -7.72296069248887e-15,
   Coefficient = -0.000575873111048129,
   Bias = 0.0
  };
  // Opens the S–X run for MarkerNine and MarkerFour; Rate is exactly 0.0 in all six states of this
  // run.
  ReferenceStateS = new StateVector() {
   Kind = 0,
   Magnitude = 1.9555629240956e-14,
   Scale = 0.0,
   Offset = 0.000744229421046514,
   Rate = 0.0,
   Coefficient = 2.18991174941032e-16,
   Bias = 0.0
  };
  // Goes to boundaryTable.MarkerNine; only Magnitude is nonzero, at about 2.59e-15.
  ReferenceStateT = new StateVector() {
   Kind = 0,
   Magnitude = 2.5905284742596e-15,
   Scale = 0.0,
   Offset = 0.0,
   Rate = 0.0,
   Coefficient = 0.0,
   Bias = 0.0
  };
  ReferenceStateU = new StateVector() {
   Kind = 0,
   Magnitude = 0.000101181514576853,
   Scale = 0.0,
   Offset = 4.08446541827219e-15,
   Rate = 0.0,
   Coefficient = 1.73507915964472e-14,
   Bias = 0.0
  };
  ReferenceStateV = new StateVector() {
   Kind = 0,
   Magnitude = -0.000123752520024005,
   Scale = 0.0,
   Offset = -0.00786224797869589,
   Rate = 0.0,
   Coefficient = -4.42139670152717e-07,
   Bias = 0.0
  };
  ReferenceStateW = new StateVector() {
   Kind = 0,
   Magnitude = -3.78780551201161e-05,
   Scale = 0.0,
   Offset = -7.14012510177999e-06,
   Rate = 0.0,
   Coefficient = -1.29412017120566e-07,
   Bias = 0.0
  };
  ReferenceStateX = new StateVector() {
   Kind = 0,
   Magnitude = -0.0186413275296491,
   Scale = 0.0,
   Offset = -0.0020069687835573,
   Rate = 0.0,
   Coefficient = -0.000623881998514532,
   Bias = 0.0
  };
  // Opens the Y–AD run for MarkerTen and MarkerFive; Coefficient is exactly 0.0 in all six states
  // of this run.
  ReferenceStateY = new StateVector() {
   Kind = 0,
   Magnitude = 7.38924153475085e-13,
   Scale = 0.0,
   Offset = 0.00074422946974336,
   Rate = 0.000733168844822154,
   Coefficient = 0.0,
   Bias = 0.0
  };
  ReferenceStateZ = new StateVector() {
   Kind = 0,
   Magnitude = 0.0044795967292694,
   Scale = 0.0,
   Offset = 0.0158252722688255,
   Rate = 0.0157138432438195,
   Coefficient = 0.0,
   Bias = 0.0
  };
  ReferenceStateAA = new StateVector() {
   Kind = 0,
   Magnitude = 0.0577677916311659,
   Scale = 0.0,
   Offset = 0.159190784431256,
   Rate = 0.159063618307226,
   Coefficient = 0.0,
   Bias = 0.0
  };
  // Goes to steamTable.MarkerFive; its Offset of −0.574 and Rate of −0.483 are the largest values
  // in size among all thirty reference states.
  ReferenceStateAB = new StateVector() {
   Kind = 0,
   Magnitude = -0.00794322106877732,
   Scale = 0.0,
   Offset = -0.57409385102159,
   Rate = -0.48346315657068,
   Coefficient = 0.0,
   Bias = 0.0
  };
  ReferenceStateAC = new StateVector() {
   Kind = 0,
   Magnitude = -2.99271501778274e-12,
   Scale = 0.0,
   Offset = -9.07328415769831e-12,
   Rate = -8.99689774384398e-12,
   Coefficient = 0.0,
   Bias = 0.0
  };
  // Last reference state, taken by saturationTable.MarkerFive; it is set before any section is
  // built, so no section picks up an unset value.
  ReferenceStateAD = new StateVector() {
   Kind = 0,
   Magnitude = -0.00591472128336007,
   Scale = 0.0,
   Offset = -1.53551641446503e-12,
   Rate = -1.51846355988958e-12,
   Coefficient = 0.0,
   Bias = 0.0
  };
  // Each section points at the same arrays and StateVector objects held in the static fields, so a
  // later change to a row or reference state through either path is seen through the other. The
  // three sections share one layout: Data is RegionKind.Surplt1, CurrentIndex 1, FirstIndex 4
  // and SecondIndex 1. They differ only in SegmentCount, Markers and the ten reference states.
  SegmentTable[] sections = new SegmentTable[3];
  // Section 0, over SteamRows. The marker fields are assigned in the order Six, One, Seven, Two
  // and so on, which pairs each positive state with its negative partner from the same run of six.
  steamTable = new SegmentTable();
  steamTable.Data = RegionKind.Surplt1;
  // Ten, the length of SteamRows; nothing here keeps this count and the array length in step, so
  // changing one leaves the other as it was.
  steamTable.SegmentCount = 10;
  steamTable.CurrentIndex = 1;
  steamTable.FirstIndex = 4;
  steamTable.SecondIndex = 1;
  steamTable.Markers = SteamRows;
  // Steam takes the first state of each run: A, G, M, S and Y as MarkerSix to MarkerTen, and D, J,
  // P, V and AB, three places later, as MarkerOne to MarkerFive.
  steamTable.MarkerSix = ReferenceStateA;
  steamTable.MarkerOne = ReferenceStateD;
  steamTable.MarkerSeven = ReferenceStateG;
  steamTable.MarkerTwo = ReferenceStateJ;
  steamTable.MarkerEight = ReferenceStateM;
  steamTable.MarkerThree = ReferenceStateP;
  steamTable.MarkerNine = ReferenceStateS;
  steamTable.MarkerFour = ReferenceStateV;
  steamTable.MarkerTen = ReferenceStateY;
  steamTable.MarkerFive = ReferenceStateAB;
  sections[0] = steamTable;
  // Section 1 has the same layout with SegmentCount 5 for BoundaryRows. It takes the second state
  // of each run: B, H, N, T and Z as MarkerSix to MarkerTen, and E, K, Q, W and AC as MarkerOne to
  // MarkerFive.
  boundaryTable = new SegmentTable();
  boundaryTable.Data = RegionKind.Surplt1;
  boundaryTable.SegmentCount = 5;
  boundaryTable.CurrentIndex = 1;
  boundaryTable.FirstIndex = 4;
  boundaryTable.SecondIndex = 1;
  boundaryTable.Markers = BoundaryRows;
  boundaryTable.MarkerSix = ReferenceStateB;
  boundaryTable.MarkerOne = ReferenceStateE;
  boundaryTable.MarkerSeven = ReferenceStateH;
  boundaryTable.MarkerTwo = ReferenceStateK;
  boundaryTable.MarkerEight = ReferenceStateN;
  boundaryTable.MarkerThree = ReferenceStateQ;
  boundaryTable.MarkerNine = ReferenceStateT;
  boundaryTable.MarkerFour = ReferenceStateW;
  boundaryTable.MarkerTen = ReferenceStateZ;
  boundaryTable.MarkerFive = ReferenceStateAC;
  sections[1] = boundaryTable;
  // Section 2 has SegmentCount 60 for SaturationRows. It takes the third state of each run: C, I,
  // O, U and AA as MarkerSix to MarkerTen, and F, L, R, X and AD as MarkerOne to MarkerFive.
  saturationTable = new SegmentTable();
  saturationTable.Data = RegionKind.Surplt1;
  saturationTable.SegmentCount = 60;
  saturationTable.CurrentIndex = 1;
  saturationTable.FirstIndex = 4;
  saturationTable.SecondIndex = 1;
  saturationTable.Markers = SaturationRows;
  saturationTable.MarkerSix = ReferenceStateC;
  saturationTable.MarkerOne = ReferenceStateF;
  saturationTable.MarkerSeven = ReferenceStateI;
  saturationTable.MarkerTwo = ReferenceStateL;
  saturationTable.MarkerEight = ReferenceStateO;
  saturationTable.MarkerThree = ReferenceStateR;
  saturationTable.MarkerNine = ReferenceStateU;
  saturationTable.MarkerFour = ReferenceStateX;
  saturationTable.MarkerTen = ReferenceStateAA;
  saturationTable.MarkerFive = ReferenceStateAD;
  sections[2] = saturationTable;
  // Assigned only after sections[0] to sections[2] are filled, so TableSections has no empty slot
  // once the constructor finishes.
  TableSections = sections;
 }

}
