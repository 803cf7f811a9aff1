/// <summary>
/// Stores lookup data: five chained curves of StateVector entries, fifty StateVector coefficient
/// sets, and the Regions array that binds them into one SegmentTable per RegionKind. Each curve but
/// the last ends on an entry that reappears digit for digit as the next curve's first. So the
/// Primary, Secondary, Tertiary, Quaternary and Quinary curves form one run where Magnitude rises
/// from 1.65292e+07 to 1e+08 and Scale from 623.15 to 863.15. Each SegmentTable takes one curve,
/// its length and ten coefficient sets chosen at a stride of five. All members are writable static
/// fields, and their order matters because static initializers run top to bottom.
/// </summary>
internal static class RegionTwoThreeBoundaryTables
{
#region Enthalpy-related stuff
    /// <summary>
    /// Second link of the chain, though declared first: its first entry equals PrimaryCurve's last
    /// and its last equals TertiaryCurve's first, so changing either end means changing the
    /// matching entry too. Its four entries are matched by SegmentCount=4 in Regions[1]. They space
    /// Scale evenly: (662.242492044277 − 643.74113536871) / 3 = 6.167118891856, the step between
    /// neighbours. Coefficient falls along it from 0.00818895615569011 to 0.00717876658648785, part
    /// of a decline that runs through every curve.
    /// </summary>
    internal static StateVector[] SecondaryCurve = new StateVector[] {
        new StateVector(){Kind=2,Magnitude=1.90856021100173e+07,Scale=643.74113536871,Offset=2.6167434418859e+06,Rate=5260.57870689506,Coefficient=0.00818895615569011,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.00194701695462e+07,Scale=649.908254260566,Offset=2.62247321374925e+06,Rate=5257.84673930749,Coefficient=0.0078715413761774,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.10308727995459e+07,Scale=656.075373152421,Offset=2.62548593499352e+06,Rate=5250.53686001068,Coefficient=0.00753056717055958,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.21198100000167e+07,Scale=662.242492044277,Offset=2.62637745428162e+06,Rate=5239.74443119204,Coefficient=0.00717876658648785,Bias=-1}
    };
    /// <summary>
    /// Start of the chain, and its first entry is the only one with Kind=4 and Bias=1, at the round
    /// values 1.65292e+07 and 623.15. Every other curve entry has Kind=2, and all but
    /// QuinaryCurve's last have Bias=-1. Scale steps evenly, (643.74113536871 − 623.15) / 5 =
    /// 4.118227073742, and Magnitude rises at each step. Regions[0] uses this array with
    /// SegmentCount=6, so adding or removing an entry needs that count changed in step.
    /// </summary>
    internal static StateVector[] PrimaryCurve = new StateVector[] {
        new StateVector(){Kind=4,Magnitude=1.65292e+07,Scale=623.15,Offset=2.56359200388644e+06,Rate=5210.88782492733,Coefficient=0.00880093193154345,Bias=1},
        new StateVector(){Kind=2,Magnitude=1.69713035543134e+07,Scale=627.268227073742,Offset=2.58055386249184e+06,Rate=5231.80523316045,Coefficient=0.00877016196911195,Bias=-1},
        new StateVector(){Kind=2,Magnitude=1.74480169908987e+07,Scale=631.386454147484,Offset=2.59348286617234e+06,Rate=5245.74066579935,Coefficient=0.00867995062718754,Bias=-1},
        new StateVector(){Kind=2,Magnitude=1.79593045623779e+07,Scale=635.504681221226,Offset=2.60341858982788e+06,Rate=5254.47438898381,Coefficient=0.00854610793005882,Bias=-1},
        new StateVector(){Kind=2,Magnitude=1.85051662687508e+07,Scale=639.622908294968,Offset=2.61102257996469e+06,Rate=5259.15605079873,Coefficient=0.0083796950375766,Bias=-1},
        new StateVector(){Kind=2,Magnitude=1.90856021100173e+07,Scale=643.74113536871,Offset=2.6167434418859e+06,Rate=5260.57870689506,Coefficient=0.00818895615569011,Bias=-1}
    };
    
    /// <summary>
    /// Fourth link, declared before the third: its first entry repeats TertiaryCurve's last and its
    /// last repeats QuinaryCurve's first. It has twelve entries, matched by SegmentCount=12 in
    /// Regions[3], with Scale stepping (777.030112999072 − 721.369999999988) / 11 = 5.060010272644.
    /// Offset rises at every step here after falling through all of TertiaryCurve, so unlike
    /// Magnitude and Scale it is not sorted along the chain.
    /// </summary>
    internal static StateVector[] QuaternaryCurve = new StateVector[] {
        new StateVector(){Kind=2,Magnitude=3.64952492144947e+07,Scale=721.369999999988,Offset=2.60549840696678e+06,Rate=5094.09568110143,Coefficient=0.00443558052307756,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.80565266414627e+07,Scale=726.430010272632,Offset=2.60585285543098e+06,Rate=5085.18341480461,Coefficient=0.00428531405782295,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.96699996259011e+07,Scale=731.490020545276,Offset=2.60693090411193e+06,Rate=5077.33256465046,Coefficient=0.00414707300609596,Bias=-1},
        new StateVector(){Kind=2,Magnitude=4.13356681678102e+07,Scale=736.55003081792,Offset=2.6087398324453e+06,Rate=5070.53268803199,Coefficient=0.00401993628530501,Bias=-1},
        new StateVector(){Kind=2,Magnitude=4.30535322671899e+07,Scale=741.610041090564,Offset=2.6112715788781e+06,Rate=5064.75251104792,Coefficient=0.0039029681999621,Bias=-1},
        new StateVector(){Kind=2,Magnitude=4.482359192404e+07,Scale=746.670051363208,Offset=2.61450630896493e+06,Rate=5059.94554533271,Coefficient=0.0037952512469668,Bias=-1},
        new StateVector(){Kind=2,Magnitude=4.66458471383605e+07,Scale=751.730061635852,Offset=2.61841574403749e+06,Rate=5056.05512617981,Coefficient=0.00369590998436036,Bias=-1},
        new StateVector(){Kind=2,Magnitude=4.85202979101515e+07,Scale=756.790071908496,Offset=2.6229659699928e+06,Rate=5053.01853308315,Coefficient=0.00360412663172959,Bias=-1},
        new StateVector(){Kind=2,Magnitude=5.0446944239413e+07,Scale=761.85008218114,Offset=2.6281196228055e+06,Rate=5050.77010432648,Coefficient=0.00351914976731452,Bias=-1},
        new StateVector(){Kind=2,Magnitude=5.24257861261452e+07,Scale=766.910092453784,Offset=2.63383752400306e+06,Rate=5049.24349203308,Coefficient=0.00344029783331572,Bias=-1},
        new StateVector(){Kind=2,Magnitude=5.44568235703479e+07,Scale=771.970102726428,Offset=2.6400799630943e+06,Rate=5048.37335657691,Coefficient=0.00336695911801909,Bias=-1},
        new StateVector(){Kind=2,Magnitude=5.65400565720208e+07,Scale=777.030112999072,Offset=2.64680785829226e+06,Rate=5048.09682799952,Coefficient=0.00329858952305441,Bias=-1}
    };
    /// <summary>
    /// Third and longest link: twenty entries, matched by SegmentCount=20 in Regions[2]. It begins
    /// with SecondaryCurve's last entry and ends with QuaternaryCurve's first. Scale steps by
    /// (721.369999999988 − 662.242492044277) / 19 = 3.111974102932, the smallest spacing of the
    /// five curves. Offset falls at every step from 2.62637745428162e+06 to 2.60549840696678e+06.
    /// </summary>
    internal static StateVector[] TertiaryCurve = new StateVector[] {
        new StateVector(){Kind=2,Magnitude=2.21198100000167e+07,Scale=662.242492044277,Offset=2.62637745428162e+06,Rate=5239.74443119204,Coefficient=0.00717876658648785,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.26987293409053e+07,Scale=665.354466147209,Offset=2.6261797906939e+06,Rate=5233.26433624075,Coefficient=0.00700034080840313,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.3297391206575e+07,Scale=668.466440250141,Offset=2.62562384855429e+06,Rate=5226.22722196643,Coefficient=0.00682272477319824,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.39157955970261e+07,Scale=671.578414353074,Offset=2.6247631737737e+06,Rate=5218.72750200195,Coefficient=0.0066468202012937,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.45539425122586e+07,Scale=674.690388456006,Offset=2.62364903634104e+06,Rate=5210.85398957292,Coefficient=0.00647341076089086,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.5211831952272e+07,Scale=677.802362558938,Offset=2.62233079321387e+06,Rate=5202.69054879725,Coefficient=0.00630317217002076,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.58894639170669e+07,Scale=680.91433666187,Offset=2.62085608483987e+06,Rate=5194.31649321669,Coefficient=0.00613668088662968,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.6586838406643e+07,Scale=684.026310764802,Offset=2.6192708985919e+06,Rate=5185.80678687789,Coefficient=0.0059744217377049,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.73039554210004e+07,Scale=687.138284867735,Offset=2.61761952599595e+06,Rate=5177.23209210837,Coefficient=0.00581679475510318,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.8040814960139e+07,Scale=690.250258970667,Offset=2.61594443704509e+06,Rate=5168.65870145824,Coefficient=0.00566412142925234,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.8797417024059e+07,Scale=693.362233073599,Offset=2.61428609303495e+06,Rate=5160.14838734198,Coefficient=0.00551665055101283,Bias=-1},
        new StateVector(){Kind=2,Magnitude=2.95737616127602e+07,Scale=696.474207176531,Offset=2.61268271845371e+06,Rate=5151.75820049095,Coefficient=0.00537456377963321,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.03698487262425e+07,Scale=699.586181279464,Offset=2.61117005193216e+06,Rate=5143.54024652707,Coefficient=0.00523798104651552,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.11856783645063e+07,Scale=702.698155382396,Offset=2.60978109566925e+06,Rate=5135.54146814679,Coefficient=0.00510696587792014,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.20212505275512e+07,Scale=705.810129485328,Offset=2.6085458817685e+06,Rate=5127.80345810324,Coefficient=0.00498153069359161,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.28765652153775e+07,Scale=708.92210358826,Offset=2.60749127232655e+06,Rate=5120.36232510231,Coefficient=0.00486164211235546,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.37516224279849e+07,Scale=712.034077691192,Offset=2.60664080778487e+06,Rate=5113.24863074949,Coefficient=0.00474722627048972,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.46464221653737e+07,Scale=715.146051794125,Offset=2.60601461497067e+06,Rate=5106.48741081328,Coefficient=0.00463817413502862,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.55609644275437e+07,Scale=718.258025897057,Offset=2.60562938249909e+06,Rate=5100.09828846569,Coefficient=0.00453434677329358,Bias=-1},
        new StateVector(){Kind=2,Magnitude=3.64952492144947e+07,Scale=721.369999999988,Offset=2.60549840696678e+06,Rate=5094.09568110143,Coefficient=0.00443558052307756,Bias=-1}
    };

    /// <summary>
    /// Last link: its first entry repeats QuaternaryCurve's last, and its final entry closes the
    /// chain at the round values Magnitude=1e+08 and Scale=863.15 with Bias=1.2, the only curve
    /// entry whose Bias is neither 1 nor -1. It has twelve entries, matched by SegmentCount=12 in
    /// Regions[4]. Scale steps by (863.15 − 777.030112999072) / 11 = 7.829080636448, the widest
    /// spacing of the five curves. Coefficient keeps falling here, down to 0.00258471849590485.
    /// </summary>
    internal static StateVector[] QuinaryCurve = new StateVector[] {
        new StateVector(){Kind=2,Magnitude=5.65400565720208e+07,Scale=777.030112999072,Offset=2.64680785829226e+06,Rate=5048.09682799952,Coefficient=0.00329858952305441,Bias=-1},
        new StateVector(){Kind=2,Magnitude=5.9866187481129e+07,Scale=784.85919363552,Offset=2.65808838290487e+06,Rate=5048.70308676241,Coefficient=0.00320149737320763,Bias=-1},
        new StateVector(){Kind=2,Magnitude=6.33172729980155e+07,Scale=792.688274271968,Offset=2.67032112903317e+06,Rate=5050.39989762235,Coefficient=0.00311366103859179,Bias=-1},
        new StateVector(){Kind=2,Magnitude=6.68933131226805e+07,Scale=800.517354908416,Offset=2.68341201935214e+06,Rate=5053.03797088712,Coefficient=0.00303385521082913,Bias=-1},
        new StateVector(){Kind=2,Magnitude=7.05943078551242e+07,Scale=808.346435544864,Offset=2.69729799177935e+06,Rate=5056.51203466512,Coefficient=0.00296106645145083,Bias=-1},
        new StateVector(){Kind=2,Magnitude=7.44202571953463e+07,Scale=816.175516181312,Offset=2.71193988174313e+06,Rate=5060.75024984605,Coefficient=0.00289441916097789,Bias=-1},
        new StateVector(){Kind=2,Magnitude=7.83711611433468e+07,Scale=824.00459681776,Offset=2.72730568337934e+06,Rate=5065.6925888024,Coefficient=0.00283311708078498,Bias=-1},
        new StateVector(){Kind=2,Magnitude=8.2447019699126e+07,Scale=831.833677454208,Offset=2.74335163010864e+06,Rate=5071.2677190037,Coefficient=0.00277642040649797,Bias=-1},
        new StateVector(){Kind=2,Magnitude=8.66478328626835e+07,Scale=839.662758090656,Offset=2.76001188049283e+06,Rate=5077.38121258444,Coefficient=0.00272366653670471,Bias=-1},
        new StateVector(){Kind=2,Magnitude=9.09736006340196e+07,Scale=847.491838727104,Offset=2.77720505526631e+06,Rate=5083.9240293193,Coefficient=0.00267432327292866,Bias=-1},
        new StateVector(){Kind=2,Magnitude=9.54243230131343e+07,Scale=855.320919363552,Offset=2.79485839964898e+06,Rate=5090.80093419606,Coefficient=0.00262804747132607,Bias=-1},
        new StateVector(){Kind=2,Magnitude=1e+08,Scale=863.15,Offset=2.81294206060041e+06,Rate=5097.96902839319,Coefficient=0.00258471849590485,Bias=1.2}
    };
#endregion

    /// <summary>
    /// Sets 01 to 05 fill MarkerSix of Regions[0] to Regions[4] in order. Across all fifty sets
    /// Kind, Scale and Bias are zero; only Magnitude, Offset, Rate and Coefficient carry values.
    /// Set n lands in table (n − 1) mod 5, in the field chosen by (n − 1) div 5 from the order
    /// MarkerSix, One, Seven, Two, Eight, Three, Nine, Four, Ten, Five. For example, set 23 gives
    /// mod 2 and div 4, so it is Regions[2].MarkerEight.
    /// </summary>
    internal static StateVector CoefficientSet01=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0.000297657309839952,Rate=0.000237290925741289,Coefficient=0.000964846960301716,Bias=0};
    internal static StateVector CoefficientSet02=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0.000170693204528178,Rate=0.000119849861089968,Coefficient=7.90744651531583e-05,Bias=0};
    internal static StateVector CoefficientSet03=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=1.82268139428674e-05,Rate=9.29083619306865e-06,Coefficient=1.43508994964709e-12,Bias=0};
    internal static StateVector CoefficientSet04=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=2.50186531646927e-13,Rate=1.77258866202917e-13,Coefficient=7.60579621082506e-13,Bias=0};
    internal static StateVector CoefficientSet05=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=2.80461348382821e-06,Rate=9.46231091927041e-14,Coefficient=3.50829558013611e-13,Bias=0};

    /// <summary>
    /// Sets 06 to 10 fill MarkerOne. The sets feeding MarkerOne to MarkerFive hold no positive
    /// value, while those feeding MarkerSix to MarkerTen hold no negative one, so a value whose
    /// sign differs from its group breaks that pattern. Set 06, for the Surplt3 table, is zero in
    /// every field.
    /// </summary>
    internal static StateVector CoefficientSet06=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet07=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0,Coefficient=-0.000337305567544448,Bias=0};
    internal static StateVector CoefficientSet08=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-1.27250090508172e-05,Rate=-1.28545260007642e-05,Coefficient=-0.000213624314328968,Bias=0};
    internal static StateVector CoefficientSet09=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-3.40393466922641e-05,Rate=-3.36557742908285e-05,Coefficient=-0.000506497618079022,Bias=0};
    internal static StateVector CoefficientSet10=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-2.78486501115608e-05,Rate=-2.89194383076614e-05,Coefficient=-0.000528157609727782,Bias=0};

    /// <summary>
    /// Sets 11 to 15 fill MarkerSeven; sets 14 and 15, for the K3 and K4 tables, are zero in every
    /// field.
    /// </summary>
    internal static StateVector CoefficientSet11=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0.000232305601124736,Rate=0.00019759497329133,Coefficient=0.000999575751865399,Bias=0};
    internal static StateVector CoefficientSet12=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0.000147775194977416,Rate=0.000125289614872032,Coefficient=0.000488722274139487,Bias=0};
    internal static StateVector CoefficientSet13=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=1.85523580261094e-05,Rate=1.46170013379879e-05,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet14=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet15=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};

    /// <summary>
    /// Sets 16 to 20 fill MarkerTwo. Magnitude is zero in each of sets 01 to 20, so MarkerSix, One,
    /// Seven and Two carry nothing in that field. Set 16's only nonzero value is
    /// Offset=-1.2842235801464e-15.
    /// </summary>
    internal static StateVector CoefficientSet16=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-1.2842235801464e-15,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet17=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet18=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-1.2591126484232e-05,Rate=-9.7127989407892e-06,Coefficient=-0.000142567034484202,Bias=0};
    internal static StateVector CoefficientSet19=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-3.53788849825131e-05,Rate=-2.63504927509058e-05,Coefficient=-0.000361112841759578,Bias=0};
    internal static StateVector CoefficientSet20=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=-4.80155952877493e-05,Rate=-2.94899506330748e-05,Coefficient=-0.000386541056229913,Bias=0};

    /// <summary>
    /// Sets 21 to 25 fill MarkerEight. The blank lines from here on do not follow the groups of
    /// five, so set 26 at the end of this block is Regions[0].MarkerThree. Offset is zero in each
    /// of sets 21 to 30, the sets behind MarkerEight and MarkerThree.
    /// </summary>
    internal static StateVector CoefficientSet21=new StateVector(){Kind=0,Magnitude=5.69075212570259e-16,Scale=0,Offset=0,Rate=6.03573092445681e-05,Coefficient=0.00118411665117023,Bias=0};
    internal static StateVector CoefficientSet22=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0.00061562807208447,Coefficient=0.0128702437131929,Bias=0};
    internal static StateVector CoefficientSet23=new StateVector(){Kind=0,Magnitude=0.00629736523604268,Scale=0,Offset=0,Rate=0.000285358852529761,Coefficient=0.0054056599497894,Bias=0};
    internal static StateVector CoefficientSet24=new StateVector(){Kind=0,Magnitude=0.0105932856021768,Scale=0,Offset=0,Rate=2.0405506917113e-12,Coefficient=3.88701414296616e-11,Bias=0};
    internal static StateVector CoefficientSet25=new StateVector(){Kind=0,Magnitude=0.000374687940175662,Scale=0,Offset=0,Rate=9.53509792634172e-14,Coefficient=1.42735311093426e-12,Bias=0};
    internal static StateVector CoefficientSet26=new StateVector(){Kind=0,Magnitude=-0.00139217659115203,Scale=0,Offset=0,Rate=-9.78564246908677e-08,Coefficient=-2.19495999143602e-06,Bias=0};

    /// <summary>
    /// Sets 27 to 30 fill MarkerThree of Regions[1] to Regions[4], and set 31 starts MarkerNine
    /// with Regions[0]. Rate is zero in each of sets 31 to 40, the sets behind MarkerNine and
    /// MarkerFour.
    /// </summary>
    internal static StateVector CoefficientSet27=new StateVector(){Kind=0,Magnitude=-0.013599613975144,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet28=new StateVector(){Kind=0,Magnitude=-0.00652302927717018,Scale=0,Offset=0,Rate=-0.000290324752149062,Coefficient=-0.00617080492748946,Bias=0};
    internal static StateVector CoefficientSet29=new StateVector(){Kind=0,Magnitude=-4.63201525205673e-11,Scale=0,Offset=0,Rate=-0.00047162147218785,Coefficient=-0.00905261281718071,Bias=0};
    internal static StateVector CoefficientSet30=new StateVector(){Kind=0,Magnitude=-2.11238604612791e-05,Scale=0,Offset=0,Rate=-2.81336126652544e-05,Coefficient=-0.00072354040701539,Bias=0};
    internal static StateVector CoefficientSet31=new StateVector(){Kind=0,Magnitude=5.69075212570259e-16,Scale=0,Offset=1.23949545430755e-07,Rate=0,Coefficient=0.00635780244655686,Bias=0};

    /// <summary>
    /// Sets 32 to 35 complete MarkerNine for Regions[1] to Regions[4]; set 36 is
    /// Regions[0].MarkerFour, the first of a non-positive group.
    /// </summary>
    internal static StateVector CoefficientSet32=new StateVector(){Kind=0,Magnitude=0.0111552378415319,Scale=0,Offset=0.000675712687146042,Rate=0,Coefficient=1.02284823864251e-06,Bias=0};
    internal static StateVector CoefficientSet33=new StateVector(){Kind=0,Magnitude=0.000194081648060345,Scale=0,Offset=1.76629333863044e-05,Rate=0,Coefficient=4.16860878620444e-05,Bias=0};
    internal static StateVector CoefficientSet34=new StateVector(){Kind=0,Magnitude=3.40965993408711e-11,Scale=0,Offset=2.36790764544737e-12,Rate=0,Coefficient=0.00512306174579619,Bias=0};
    internal static StateVector CoefficientSet35=new StateVector(){Kind=0,Magnitude=0.0139649743183429,Scale=0,Offset=0.000997386878724879,Rate=0,Coefficient=1.70002671455016e-05,Bias=0};
    internal static StateVector CoefficientSet36=new StateVector(){Kind=0,Magnitude=-0.00822216496137865,Scale=0,Offset=-0.000488159482243639,Rate=0,Coefficient=-1.76229399568165e-06,Bias=0};

    /// <summary>
    /// Sets 37 to 40 complete MarkerFour for Regions[1] to Regions[4].
    /// </summary>
    internal static StateVector CoefficientSet37=new StateVector(){Kind=0,Magnitude=-1.30744576147681e-06,Scale=0,Offset=-7.80903132302374e-08,Rate=0,Coefficient=-0.00895760381648878,Bias=0};
    internal static StateVector CoefficientSet38=new StateVector(){Kind=0,Magnitude=-0.000283017914787575,Scale=0,Offset=-1.21760197984342e-05,Rate=0,Coefficient=-0.000302818432645294,Bias=0};
    internal static StateVector CoefficientSet39=new StateVector(){Kind=0,Magnitude=-0.00968208408184912,Scale=0,Offset=-0.000676375662811166,Rate=0,Coefficient=-1.85958779737252e-11,Bias=0};
    internal static StateVector CoefficientSet40=new StateVector(){Kind=0,Magnitude=-3.16724365243169e-05,Scale=0,Offset=-2.23175865624237e-06,Rate=0,Coefficient=-0.00766592056474632,Bias=0};

    /// <summary>
    /// Sets 41 to 45 fill MarkerTen. Coefficient is zero in each of sets 41 to 50, the sets behind
    /// MarkerTen and MarkerFive.
    /// </summary>
    internal static StateVector CoefficientSet41=new StateVector(){Kind=0,Magnitude=0.00732943773030887,Scale=0,Offset=0.00211866305038016,Rate=0.0013426034019041,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet42=new StateVector(){Kind=0,Magnitude=9.66730340981798e-05,Scale=0,Offset=0.00017484491361176,Rate=0.000118869237862401,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet43=new StateVector(){Kind=0,Magnitude=1.48597919276034e-12,Scale=0,Offset=1.85693049160475e-05,Rate=1.48951818057255e-05,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet44=new StateVector(){Kind=0,Magnitude=9.06427015546438e-13,Scale=0,Offset=2.50006021883834e-13,Rate=1.37226853693204e-13,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet45=new StateVector(){Kind=0,Magnitude=6.53353593743703e-13,Scale=0,Offset=1.87643277933816e-13,Rate=9.53509792634172e-14,Coefficient=0,Bias=0};

    /// <summary>
    /// Sets 46 to 50 fill MarkerFive. Set 46, for Surplt3, is zero in every field, and sets 47 to
    /// 50 hold only zero or negative values.
    /// </summary>
    internal static StateVector CoefficientSet46=new StateVector(){Kind=0,Magnitude=0,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet47=new StateVector(){Kind=0,Magnitude=-0.000355376009188249,Scale=0,Offset=0,Rate=0,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet48=new StateVector(){Kind=0,Magnitude=-0.000234028419470439,Scale=0,Offset=-1.22717926600304e-05,Rate=-2.22855441593601e-06,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet49=new StateVector(){Kind=0,Magnitude=-0.000615554214560531,Scale=0,Offset=-4.71158010196495e-05,Rate=-1.46006051584618e-05,Coefficient=0,Bias=0};
    internal static StateVector CoefficientSet50=new StateVector(){Kind=0,Magnitude=-0.0010102195519198,Scale=0,Offset=-0.000103047039833553,Rate=-3.10442280002933e-05,Coefficient=0,Bias=0};

    /// <summary>
    /// One table per RegionKind in chain order: Surplt3 with PrimaryCurve through K4 with
    /// QuinaryCurve. SegmentCount equals each Markers length (6, 4, 20, 12, 12) and must be kept in
    /// step. CurrentIndex is 2 in all five; FirstIndex and SecondIndex are 2 and 3 in the outer
    /// tables and 3 and 2 in the middle three. Static initializers run in textual order, so this
    /// field must stay below all it reads; placed higher, it would store null Markers and
    /// default-valued coefficient sets. Markers shares the curve arrays themselves, so a write to
    /// either shows in both.
    /// </summary>
    internal static SegmentTable[] Regions = new SegmentTable[] {
        new SegmentTable(){Data=RegionKind.Surplt3,SegmentCount=6,CurrentIndex=2,FirstIndex=2,SecondIndex=3,Markers=PrimaryCurve,
            MarkerSix=CoefficientSet01,MarkerOne=CoefficientSet06,MarkerSeven=CoefficientSet11,MarkerTwo=CoefficientSet16,MarkerEight=CoefficientSet21,
            MarkerThree=CoefficientSet26,MarkerNine=CoefficientSet31,MarkerFour=CoefficientSet36,MarkerTen=CoefficientSet41,MarkerFive=CoefficientSet46},
        new SegmentTable(){Data=RegionKind.Surglt3,SegmentCount=4,CurrentIndex=2,FirstIndex=3,SecondIndex=2,Markers=SecondaryCurve,
            MarkerSix=CoefficientSet02,MarkerOne=CoefficientSet07,MarkerSeven=CoefficientSet12,MarkerTwo=CoefficientSet17,MarkerEight=CoefficientSet22,
            MarkerThree=CoefficientSet27,MarkerNine=CoefficientSet32,MarkerFour=CoefficientSet37,MarkerTen=CoefficientSet42,MarkerFive=CoefficientSet47},
        new SegmentTable(){Data=RegionKind.K2,SegmentCount=20,CurrentIndex=2,FirstIndex=3,SecondIndex=2,Markers=TertiaryCurve,
            MarkerSix=CoefficientSet03,MarkerOne=CoefficientSet08,MarkerSeven=CoefficientSet13,MarkerTwo=CoefficientSet18,MarkerEight=CoefficientSet23,
            MarkerThree=CoefficientSet28,MarkerNine=CoefficientSet33,MarkerFour=CoefficientSet38,MarkerTen=CoefficientSet43,MarkerFive=CoefficientSet48},
        new SegmentTable(){Data=RegionKind.K3,SegmentCount=12,CurrentIndex=2,FirstIndex=3,SecondIndex=2,Markers=QuaternaryCurve,
            MarkerSix=CoefficientSet04,MarkerOne=CoefficientSet09,MarkerSeven=CoefficientSet14,MarkerTwo=CoefficientSet19,MarkerEight=CoefficientSet24,
            MarkerThree=CoefficientSet29,MarkerNine=CoefficientSet34,MarkerFour=CoefficientSet39,MarkerTen=CoefficientSet44,MarkerFive=CoefficientSet49},
        new SegmentTable(){Data=RegionKind.K4,SegmentCount=12,CurrentIndex=2,FirstIndex=2,SecondIndex=3,Markers=QuinaryCurve,
            MarkerSix=CoefficientSet05,MarkerOne=CoefficientSet10,MarkerSeven=CoefficientSet15,MarkerTwo=CoefficientSet20,MarkerEight=CoefficientSet25,
            MarkerThree=CoefficientSet30,MarkerNine=CoefficientSet35,MarkerFour=CoefficientSet40,MarkerTen=CoefficientSet45,MarkerFive=CoefficientSet50}
    };
}
