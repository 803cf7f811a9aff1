/// <summary>
/// Builds three tables of StateVector rows plus thirty single StateVector values, then groups them
/// into three SegmentTable entries in SectionTable. All of it is filled once by the static
/// constructor, and nothing is computed later. TableLow, TableMid and TableHigh hold 14, 30 and 30
/// rows. The last row of TableLow equals the first row of TableMid field for field, and the last
/// row of TableMid equals the first row of TableHigh, so the three tables join end to end. Each
/// SegmentTable pairs one table with ten of the single values, matched by the number in their
/// names, so that each of the thirty single values is used by exactly one segment.
/// </summary>
internal static class MaxTemperatureLowPressureTables
{
    /// <summary>
    /// Fourteen rows, each with Kind 2. Its last row, low13, repeats TableMid's first row, so any
    /// edit to that boundary row must be made in both places.
    /// </summary>
    internal static StateVector[] TableLow;
    /// <summary>
    /// Thirty rows. Its first row repeats TableLow's last row and its last row repeats TableHigh's
    /// first row, which makes both boundaries shared values that must stay equal.
    /// </summary>
    internal static StateVector[] TableMid;
    /// <summary>
    /// Thirty rows ending at the largest Magnitude of the run, exactly 5e7. Its first row repeats
    /// TableMid's last row.
    /// </summary>
    internal static StateVector[] TableHigh;

    /// <summary>
    /// Three vectors with Kind, Magnitude, Scale and Bias all zero. Only the Offset, Rate and
    /// Coefficient fields are set, and none of them is larger than 1e-6; ZeroStateOne, for example,
    /// has an Offset of 5.98e-11. Each segment takes one of these as MarkerSix.
    /// </summary>
    internal static StateVector ZeroStateOne;
    internal static StateVector ZeroStateTwo;
    internal static StateVector ZeroStateThree;
    /// <summary>
    /// Each segment takes one of these as MarkerOne. Their Rate and Coefficient values are
    /// negative, and their size falls from First to Third: the Coefficient goes from -0.02545 to
    /// -0.00577 to -0.00404.
    /// </summary>
    internal static StateVector CorrectionFirst;
    internal static StateVector CorrectionSecond;
    internal static StateVector CorrectionThird;
    /// <summary>
    /// Six all-zero vectors, each a separate instance. Every segment uses two of them, as MarkerTwo
    /// and MarkerSeven, so no two segments share a blank row.
    /// </summary>
    internal static StateVector BlankRowOne;
    internal static StateVector BlankRowTwo;
    internal static StateVector BlankRowThree;
    internal static StateVector BlankRowFour;
    internal static StateVector BlankRowFive;
    internal static StateVector BlankRowSix;
    /// <summary>
    /// Each segment takes one of these as MarkerEight. Only the Magnitude, Rate and Coefficient
    /// fields are nonzero, and all of them are positive.
    /// </summary>
    internal static StateVector CoefficientOne;
    internal static StateVector CoefficientTwo;
    internal static StateVector CoefficientThree;
    /// <summary>
    /// Each segment takes one of these as MarkerThree. Their Rate and Coefficient values lie close
    /// to those of the matching First, Second or Third correction; for example, CorrectionFourth's
    /// Coefficient is -0.0254471326 against CorrectionFirst's -0.0254470994.
    /// </summary>
    internal static StateVector CorrectionFourth;
    internal static StateVector CorrectionFifth;
    internal static StateVector CorrectionSixth;
    /// <summary>
    /// Each segment takes one of these as MarkerNine. The Offset field carries the largest value in
    /// each, and it grows from TrailerOne to TrailerThree, from 4.7e-7 to 3.8e-5.
    /// </summary>
    internal static StateVector TrailerOne;
    internal static StateVector TrailerTwo;
    internal static StateVector TrailerThree;
    /// <summary>
    /// Each segment takes one of these as MarkerFour. Only the Magnitude and Coefficient fields are
    /// large, and both are negative, with the Offset field at or near zero.
    /// </summary>
    internal static StateVector OffsetOne;
    internal static StateVector OffsetTwo;
    internal static StateVector OffsetThree;
    /// <summary>
    /// Each segment takes one of these as MarkerTen. The Offset and Rate fields are positive, while
    /// the Magnitude field stays below 1e-15.
    /// </summary>
    internal static StateVector ResidualOne;
    internal static StateVector ResidualTwo;
    internal static StateVector ResidualThree;
    /// <summary>
    /// Each segment takes one of these as MarkerFive. The Magnitude field holds almost the whole
    /// value; ScaleOne, for example, has -0.02545 there.
    /// </summary>
    internal static StateVector ScaleOne;
    internal static StateVector ScaleTwo;
    internal static StateVector ScaleThree;

    /// <summary>
    /// Three entries, one for each of the low, mid and high tables and in that order. The array is
    /// assigned last in the constructor because its initializers read every other static field.
    /// </summary>
    internal static SegmentTable[] SectionTable;

    /// <summary>
    /// Runs once, before any static member of the class is first read. The order inside matters:
    /// the three row tables come first, the thirty single vectors next, and SectionTable last,
    /// because SectionTable copies field values that must already be assigned.
    /// </summary>
    static MaxTemperatureLowPressureTables() {
	// Local names for every table row. They let the assignments below address a row as low5 or
	// high12 instead of through an array index.
	StateVector low0, low1, low2, low3, low4, low5, low6, low7, low8, low9,
	    low10, low11, low12, low13, mid0, mid1, mid2, mid3, mid4, mid5, mid6,
	    mid7, mid8, mid9, mid10, mid11, mid12, mid13, mid14, mid15, mid16,
	    mid17, mid18, mid19, mid20, mid21, mid22, mid23, mid24, mid25, mid26,
	    mid27, mid28, mid29, high0, high1, high2, high3, high4, high5, high6,
	    high7, high8, high9, high10, high11, high12, high13, high14, high15,
	    high16, high17, high18, high19, high20, high21, high22, high23,
	    high24, high25, high26, high27, high28, high29;
	// Given a value as each SegmentTable is created inside the SectionTable initializer.
	SegmentTable lowSegment, midSegment, highSegment;

	// Each element is captured in its local as the array is built. The field assignments that
	// follow then write through those locals rather than indexing TableLow.
	TableLow = new StateVector[] {
		(low0 = new StateVector()), (low1 = new StateVector()), (low2 = new StateVector()),
		(low3 = new StateVector()), (low4 = new StateVector()), (low5 = new StateVector()),
		(low6 = new StateVector()), (low7 = new StateVector()), (low8 = new StateVector()),
		(low9 = new StateVector()), (low10 = new StateVector()), (low11 = new StateVector()),
		(low12 = new StateVector()), (low13 = new StateVector()),
	};
	
	// The first row of the whole run. Its Bias is +1.2, and only this row and high29 carry that
	// value; every row in between uses -1.
	low0.Kind = 2;
	// Magnitude rises by a factor of about 1.3774 per row across TableLow. For example, 611.213 ×
	// 1.3774 ≈ 841.87, which is low1, and it reaches 39244.30 at low13.
	low0.Magnitude = +6.112130e+02d;
	low0.Scale = +1.073150e+03d;
	// Offset falls slowly down the tables, from 4160660.93 here to 4160486.35 at low13, and keeps
	// falling through TableMid and TableHigh.
	low0.Offset = +4.16066092824867e+06d;
	// Rate drops by a fixed step of about 147.7735 per row. Traced to the end of the table:
	// 11921.0548 − 13 × 147.7735 ≈ 10000, which is low13's Rate.
	low0.Rate = +11921.0548250511d;
	// Coefficient shrinks by a factor of about 0.726 per row, the inverse of the Magnitude factor.
	// For example, 810.333 × 0.726 ≈ 588.3, which is low1's value.
	low0.Coefficient = +810.333014417133d;
	low0.Bias = +1.200000e+00d;

	low1.Kind = 2;
	low1.Magnitude = +841.872244702102d;
	low1.Scale = +1.073150e+03d;
	low1.Offset = +4.1606598860152e+06d;
	low1.Rate = +11773.2813769702d;
	low1.Coefficient = +588.314755272539d;
	// From this row on, Bias is -1 until the final row of TableHigh.
	low1.Bias = -1.000000d;
	low2.Kind = 2;
	low2.Magnitude = +1159.57681938005d;
	low2.Scale = +1.073150e+03d;
	low2.Offset = +4.16065845046604e+06d;
	low2.Rate = +11625.5079288894d;
	low2.Coefficient = +427.126144026493d;
	low2.Bias = -1.000000d;
	low3.Kind = 2;
	low3.Magnitude = +1597.17490732853d;
	low3.Scale = +1.073150e+03d;
	low3.Offset = +4.16065647317484e+06d;
	low3.Rate = +11477.7344808085d;
	low3.Coefficient = +310.100776402959d;
	low3.Bias = -1.000000d;
	low4.Kind = 2;
	low4.Magnitude = +2199.90997571466d;
	low4.Scale = +1.073150e+03d;
	low4.Offset = +4.16065374970524e+06d;
	low4.Rate = +11329.9610327277d;
	low4.Coefficient = +225.138591037251d;
	low4.Bias = -1.000000d;
	low5.Kind = 2;
	low5.Magnitude = +3030.09761269162d;
	low5.Scale = +1.073150e+03d;
	low5.Offset = +4.16064999847683e+06d;
	low5.Rate = +11182.1875846468d;
	low5.Coefficient = +163.45476052417d;
	low5.Bias = -1.000000d;
	low6.Kind = 2;
	low6.Magnitude = +4173.56649472367d;
	low6.Scale = +1.073150e+03d;
	low6.Offset = +4.1606448316582e+06d;
	low6.Rate = +11034.414136566d;
	low6.Coefficient = +118.671367412362d;
	low6.Bias = -1.000000d;
	low7.Kind = 2;
	low7.Magnitude = +5748.52849652396d;
	low7.Scale = +1.073150e+03d;
	low7.Offset = +4.16063771508083e+06d;
	low7.Rate = +10886.6406884851d;
	low7.Coefficient = +86.1579472497546d;
	low7.Bias = -1.000000d;
	low8.Kind = 2;
	low8.Magnitude = +7917.79325748d;
	low8.Scale = +1.073150e+03d;
	low8.Offset = +4.16062791303503e+06d;
	low8.Rate = +10738.8672404043d;
	low8.Coefficient = +62.5527128688935d;
	low8.Bias = -1.000000d;
	low9.Kind = 2;
	low9.Magnitude = +10905.5866854698d;
	low9.Scale = +1.073150e+03d;
	low9.Offset = +4.16061441225187e+06d;
	low9.Rate = +10591.0937923234d;
	low9.Coefficient = +45.4149559828785d;
	low9.Bias = -1.000000d;
	low10.Kind = 2;
	low10.Magnitude = +15020.7058026594d;
	low10.Scale = +1.073150e+03d;
	low10.Offset = +4.16059581723277e+06d;
	low10.Rate = +10443.3203442426d;
	low10.Coefficient = +32.972685491105d;
	low10.Bias = -1.000000d;
	low11.Kind = 2;
	low11.Magnitude = +20688.3916001941d;
	low11.Scale = +1.073150e+03d;
	low11.Offset = +4.16057020614627e+06d;
	low11.Rate = +10295.5468961617d;
	low11.Coefficient = +23.939409075505d;
	low11.Bias = -1.000000d;
	low12.Kind = 2;
	low12.Magnitude = +28494.191805859d;
	low12.Scale = +1.073150e+03d;
	low12.Offset = +4.16053493247121e+06d;
	low12.Rate = +10147.7734480809d;
	low12.Coefficient = +17.3811138705521d;
	low12.Bias = -1.000000d;
	// The last row of TableLow, copied exactly into mid0. Its round Rate of 10000 is where the low
	// step series ends and the mid step series begins.
	low13.Kind = 2;
	low13.Magnitude = +39244.304001633d;
	low13.Scale = +1.073150e+03d;
	low13.Offset = +4.16048635202748e+06d;
	low13.Rate = +1.000000e+04d;
	low13.Coefficient = +12.6196924193758d;
	low13.Bias = -1.000000d;

	// Built the same way as TableLow: each row is captured in a local that the assignments below
	// use.
	TableMid = new StateVector[] {
		(mid0 = new StateVector()), (mid1 = new StateVector()), (mid2 = new StateVector()),
		(mid3 = new StateVector()), (mid4 = new StateVector()), (mid5 = new StateVector()),
		(mid6 = new StateVector()), (mid7 = new StateVector()), (mid8 = new StateVector()),
		(mid9 = new StateVector()), (mid10 = new StateVector()), (mid11 = new StateVector()),
		(mid12 = new StateVector()), (mid13 = new StateVector()), (mid14 = new StateVector()),
		(mid15 = new StateVector()), (mid16 = new StateVector()), (mid17 = new StateVector()),
		(mid18 = new StateVector()), (mid19 = new StateVector()), (mid20 = new StateVector()),
		(mid21 = new StateVector()), (mid22 = new StateVector()), (mid23 = new StateVector()),
		(mid24 = new StateVector()), (mid25 = new StateVector()), (mid26 = new StateVector()),
		(mid27 = new StateVector()), (mid28 = new StateVector()), (mid29 = new StateVector()),
	};

	// The same values as low13, so the mid table starts exactly where the low table stops.
	mid0.Kind = 2;
	mid0.Magnitude = +39244.304001633d;
	mid0.Scale = +1.073150e+03d;
	mid0.Offset = +4.16048635202748e+06d;
	mid0.Rate = +1.000000e+04d;
	mid0.Coefficient = +12.6196924193758d;
	mid0.Bias = -1.000000d;
	mid1.Kind = 2;
	mid1.Magnitude = +45567.2618098851d;
	mid1.Scale = +1.073150e+03d;
	mid1.Offset = +4.16045777725729e+06d;
	// Rate falls by 2000 / 29 ≈ 68.9655 per row, going from 10000 at mid0 to 8000 at mid29.
	mid1.Rate = +9931.03448275862d;
	mid1.Coefficient = +10.8684457491704d;
	mid1.Bias = -1.000000d;
	mid2.Kind = 2;
	mid2.Magnitude = +52908.5678928738d;
	mid2.Scale = +1.073150e+03d;
	mid2.Offset = +4.16042459950345e+06d;
	mid2.Rate = +9862.06896551724d;
	mid2.Coefficient = +9.36027332696514d;
	mid2.Bias = -1.000000d;
	mid3.Kind = 2;
	mid3.Magnitude = +61432.0961969837d;
	mid3.Scale = +1.073150e+03d;
	mid3.Offset = +4.1603860777506e+06d;
	mid3.Rate = +9793.10344827586d;
	mid3.Coefficient = +8.06143627642705d;
	mid3.Bias = -1.000000d;
	mid4.Kind = 2;
	mid4.Magnitude = +71328.0438619695d;
	mid4.Scale = +1.073150e+03d;
	mid4.Offset = +4.16034135185022e+06d;
	mid4.Rate = +9724.13793103449d;
	mid4.Coefficient = +6.94287870051009d;
	mid4.Bias = -1.000000d;
	mid5.Kind = 2;
	mid5.Magnitude = +82817.1429660063d;
	mid5.Scale = +1.073150e+03d;
	mid5.Offset = +4.16028942342336e+06d;
	mid5.Rate = +9655.17241379311d;
	mid5.Coefficient = +5.97957768063115d;
	mid5.Bias = -1.000000d;
	mid6.Kind = 2;
	mid6.Magnitude = +96155.540389043d;
	mid6.Scale = +1.073150e+03d;
	mid6.Offset = +4.16022913372139e+06d;
	mid6.Rate = +9586.20689655173d;
	mid6.Coefficient = +5.14998349640633d;
	mid6.Bias = -1.000000d;
	mid7.Kind = 2;
	mid7.Magnitude = +111640.44977011d;
	mid7.Scale = +1.073150e+03d;
	mid7.Offset = +4.16015913796708e+06d;
	mid7.Rate = +9517.24137931035d;
	mid7.Coefficient = +4.43553754327004d;
	mid7.Bias = -1.000000d;
	mid8.Kind = 2;
	mid8.Magnitude = +129616.695012111d;
	mid8.Scale = +1.073150e+03d;
	mid8.Offset = +4.16007787562576e+06d;
	mid8.Rate = +9448.27586206897d;
	mid8.Coefficient = +3.8202571634557d;
	mid8.Bias = -1.000000d;
	mid9.Kind = 2;
	mid9.Magnitude = +150484.282320388d;
	mid9.Scale = +1.073150e+03d;
	mid9.Offset = +4.15998353597314e+06d;
	mid9.Rate = +9379.31034482759d;
	mid9.Coefficient = +3.2903781027151d;
	mid9.Bias = -1.000000d;
	mid10.Kind = 2;
	mid10.Magnitude = +174707.157530389d;
	mid10.Scale = +1.073150e+03d;
	mid10.Offset = +4.15987401823264e+06d;
	mid10.Rate = +9310.34482758621d;
	mid10.Coefficient = +2.83404659428217d;
	mid10.Bias = -1.000000d;
	mid11.Kind = 2;
	mid11.Magnitude = +202823.327645602d;
	mid11.Scale = +1.073150e+03d;
	mid11.Offset = +4.15974688544812e+06d;
	mid11.Rate = +9241.37931034484d;
	mid11.Coefficient = +2.44105418178306d;
	mid11.Bias = -1.000000d;
	mid12.Kind = 2;
	mid12.Magnitude = +235456.550189229d;
	mid12.Scale = +1.073150e+03d;
	mid12.Offset = +4.15959931113806e+06d;
	mid12.Rate = +9172.41379310346d;
	mid12.Coefficient = +2.10260934889445d;
	mid12.Bias = -1.000000d;
	mid13.Kind = 2;
	mid13.Magnitude = +273329.821222758d;
	mid13.Scale = +1.073150e+03d;
	mid13.Offset = +4.15942801764279e+06d;
	mid13.Rate = +9103.44827586208d;
	mid13.Coefficient = +1.81114084694513d;
	mid13.Bias = -1.000000d;
	mid14.Kind = 2;
	mid14.Magnitude = +317280.922644384d;
	mid14.Scale = +1.073150e+03d;
	mid14.Offset = +4.15922920492657e+06d;
	mid14.Rate = +9034.4827586207d;
	mid14.Coefficient = +1.56012832076072d;
	mid14.Bias = -1.000000d;
	mid15.Kind = 2;
	mid15.Magnitude = +368280.321431172d;
	mid15.Scale = +1.073150e+03d;
	mid15.Offset = +4.15899846843216e+06d;
	mid15.Rate = +8965.51724137932d;
	mid15.Coefficient = +1.34395644373232d;
	mid15.Bias = -1.000000d;
	mid16.Kind = 2;
	mid16.Magnitude = +427451.747377059d;
	mid16.Scale = +1.073150e+03d;
	mid16.Offset = +4.15873070440608e+06d;
	mid16.Rate = +8896.55172413794d;
	mid16.Coefficient = +1.15778929900764d;
	mid16.Bias = -1.000000d;
	mid17.Kind = 2;
	mid17.Magnitude = +494837.957734788d;
	mid17.Scale = +1.073150e+03d;
	mid17.Offset = +4.15842569504901e+06d;
	// This row breaks the uniform Rate step. The step would give 10000 − 17 × 68.9655 ≈ 8827.586,
	// but the row holds 8828.762. It is also the only mid row whose Coefficient is exactly 1.
	mid17.Rate = +8828.76213735266d;
	mid17.Coefficient = +1.000000e+00d;
	mid17.Bias = -1.000000d;
	mid18.Kind = 2;
	mid18.Magnitude = +575717.056580779d;
	mid18.Scale = +1.073150e+03d;
	mid18.Offset = +4.15805951261967e+06d;
	mid18.Rate = +8758.62068965518d;
	mid18.Coefficient = +0.859388506448386d;
	mid18.Bias = -1.000000d;
	mid19.Kind = 2;
	mid19.Magnitude = +668054.883059268d;
	mid19.Scale = +1.073150e+03d;
	mid19.Offset = +4.15764131700338e+06d;
	mid19.Rate = +8689.65517241381d;
	mid19.Coefficient = +0.740479422732111d;
	mid19.Bias = -1.000000d;
	mid20.Kind = 2;
	mid20.Magnitude = +775118.783217671d;
	mid20.Scale = +1.073150e+03d;
	mid20.Offset = +4.1571562498818e+06d;
	mid20.Rate = +8620.68965517243d;
	mid20.Coefficient = +0.638074865320078d;
	mid20.Bias = -1.000000d;
	mid21.Kind = 2;
	mid21.Magnitude = +899228.383576408d;
	mid21.Scale = +1.073150e+03d;
	mid21.Offset = +4.15659371742983e+06d;
	mid21.Rate = +8551.72413793105d;
	mid21.Coefficient = +0.549883971759478d;
	mid21.Bias = -1.000000d;
	mid22.Kind = 2;
	mid22.Magnitude = +1.04305876263582e+06d;
	mid22.Scale = +1.073150e+03d;
	mid22.Offset = +4.15594148214962e+06d;
	mid22.Rate = +8482.75862068967d;
	mid22.Coefficient = +0.473933849051286d;
	mid22.Bias = -1.000000d;
	mid23.Kind = 2;
	mid23.Magnitude = +1.20969151460242e+06d;
	mid23.Scale = +1.073150e+03d;
	mid23.Offset = +4.15518541996642e+06d;
	mid23.Rate = +8413.79310344829d;
	mid23.Coefficient = +0.408525438589387d;
	mid23.Bias = -1.000000d;
	mid24.Kind = 2;
	mid24.Magnitude = +1.4026719783644e+06d;
	mid24.Scale = +1.073150e+03d;
	mid24.Offset = +4.15430924572057e+06d;
	mid24.Rate = +8344.82758620691d;
	mid24.Coefficient = +0.352195506950708d;
	mid24.Bias = -1.000000d;
	mid25.Kind = 2;
	mid25.Magnitude = +1.62607296331694e+06d;
	mid25.Scale = +1.073150e+03d;
	mid25.Offset = +4.1532942045145e+06d;
	mid25.Rate = +8275.86206896553d;
	mid25.Coefficient = +0.303683912239875d;
	mid25.Bias = -1.000000d;
	mid26.Kind = 2;
	mid26.Magnitude = +1.88456515761399e+06d;
	mid26.Scale = +1.073150e+03d;
	mid26.Offset = +4.15211872680493e+06d;
	mid26.Rate = +8206.89655172416d;
	mid26.Coefficient = +0.26190541370939d;
	mid26.Bias = -1.000000d;
	mid27.Kind = 2;
	mid27.Magnitude = +2.18349418201721e+06d;
	mid27.Scale = +1.073150e+03d;
	mid27.Offset = +4.15075804589287e+06d;
	mid27.Rate = +8137.93103448278d;
	mid27.Coefficient = +0.225925394012723d;
	mid27.Bias = -1.000000d;
	mid28.Kind = 2;
	mid28.Magnitude = +2.52896393160008e+06d;
	mid28.Scale = +1.073150e+03d;
	mid28.Offset = +4.14918377768313e+06d;
	mid28.Rate = +8068.9655172414d;
	mid28.Coefficient = +0.194938950976802d;
	mid28.Bias = -1.000000d;
	// The last row of TableMid, repeated exactly as high0. Its Rate is exactly 8000.
	mid29.Kind = 2;
	mid29.Magnitude = +2.92792540322238e+06d;
	mid29.Scale = +1.073150e+03d;
	mid29.Offset = +4.14736346441681e+06d;
	mid29.Rate = +8.000000e+03d;
	mid29.Coefficient = +0.168252891160936d;
	mid29.Bias = -1.000000d;

	// Built like the other two tables, with each row captured in a local that the assignments
	// below use.
	TableHigh = new StateVector[] {
		(high0 = new StateVector()), (high1 = new StateVector()), (high2 = new StateVector()),
		(high3 = new StateVector()), (high4 = new StateVector()), (high5 = new StateVector()),
		(high6 = new StateVector()), (high7 = new StateVector()), (high8 = new StateVector()),
		(high9 = new StateVector()), (high10 = new StateVector()), (high11 = new StateVector()),
		(high12 = new StateVector()), (high13 = new StateVector()), (high14 = new StateVector()),
		(high15 = new StateVector()), (high16 = new StateVector()), (high17 = new StateVector()),
		(high18 = new StateVector()), (high19 = new StateVector()), (high20 = new StateVector()),
		(high21 = new StateVector()), (high22 = new StateVector()), (high23 = new StateVector()),
		(high24 = new StateVector()), (high25 = new StateVector()), (high26 = new StateVector()),
		(high27 = new StateVector()), (high28 = new StateVector()), (high29 = new StateVector()),
	};

	// The same values as mid29, so TableHigh continues from the end of TableMid.
	high0.Kind = 2;
	high0.Magnitude = +2.92792540322238e+06d;
	high0.Scale = +1.073150e+03d;
	high0.Offset = +4.14736346441681e+06d;
	high0.Rate = +8.000000e+03d;
	high0.Coefficient = +0.168252891160936d;
	high0.Bias = -1.000000d;
	high1.Kind = 2;
	high1.Magnitude = +3.26156738687546e+06d;
	high1.Scale = +1.073150e+03d;
	high1.Offset = +4.14583932412063e+06d;
	// Rate falls by about 50.9434 per row. Traced across the table: 8000 − 29 × 50.9434 ≈ 6522.64,
	// which is high29's Rate.
	high1.Rate = +7949.05663145807d;
	high1.Coefficient = +0.150948746405225d;
	high1.Bias = -1.000000d;
	high2.Kind = 2;
	high2.Magnitude = +3.63222006967804e+06d;
	high2.Scale = +1.073150e+03d;
	high2.Offset = +4.14414416086772e+06d;
	high2.Rate = +7898.11326291614d;
	high2.Coefficient = +0.135452589029028d;
	high2.Bias = -1.000000d;
	high3.Kind = 2;
	high3.Magnitude = +4.04375115720936e+06d;
	high3.Scale = +1.073150e+03d;
	high3.Offset = +4.14225967465612e+06d;
	high3.Rate = +7847.16989437421d;
	high3.Coefficient = +0.121575421479758d;
	high3.Bias = -1.000000d;
	high4.Kind = 2;
	high4.Magnitude = +4.50037735131977e+06d;
	high4.Scale = +1.073150e+03d;
	high4.Offset = +4.14016582528781e+06d;
	high4.Rate = +7796.22652583228d;
	high4.Coefficient = +0.109147991110578d;
	high4.Bias = -1.000000d;
	high5.Kind = 2;
	high5.Magnitude = +4.90837704596296e+06d;
	high5.Scale = +1.073150e+03d;
	high5.Offset = +4.13829245146056e+06d;
	// This row has a Coefficient of exactly 0.1 and breaks the Rate step. The step would give 8000
	// − 5 × 50.9434 ≈ 7745.28, but the row holds 7754.77.
	high5.Rate = +7754.77327059575d;
	high5.Coefficient = +1.000000e-01d;
	high5.Bias = -1.000000d;
	high6.Kind = 2;
	high6.Magnitude = +5.56763785906923e+06d;
	high6.Scale = +1.073150e+03d;
	high6.Offset = +4.13526051231758e+06d;
	high6.Rate = +7694.33978874843d;
	high6.Coefficient = +0.0880518858309217d;
	high6.Bias = -1.000000d;
	high7.Kind = 2;
	high7.Magnitude = +6.1886092524604e+06d;
	high7.Scale = +1.073150e+03d;
	high7.Offset = +4.13239930143866e+06d;
	high7.Rate = +7643.3964202065d;
	high7.Coefficient = +0.079125907385431d;
	high7.Bias = -1.000000d;
	high8.Kind = 2;
	high8.Magnitude = +6.87537409585261e+06d;
	high8.Scale = +1.073150e+03d;
	high8.Offset = +4.12922906318872e+06d;
	high8.Rate = +7592.45305166457d;
	high8.Coefficient = +0.0711319210002303d;
	high8.Bias = -1.000000d;
	high9.Kind = 2;
	high9.Magnitude = +7.63412326732569e+06d;
	high9.Scale = +1.073150e+03d;
	high9.Offset = +4.12571959378301e+06d;
	high9.Rate = +7541.50968312264d;
	high9.Coefficient = +0.0639724234070152d;
	high9.Bias = -1.000000d;
	high10.Kind = 2;
	high10.Magnitude = +8.47146103107275e+06d;
	high10.Scale = +1.073150e+03d;
	high10.Offset = +4.12183848946323e+06d;
	high10.Rate = +7490.56631458071d;
	high10.Coefficient = +0.0575600887064382d;
	high10.Bias = -1.000000d;
	high11.Kind = 2;
	high11.Magnitude = +9.39439704147315e+06d;
	high11.Scale = +1.073150e+03d;
	high11.Offset = +4.11755116578855e+06d;
	high11.Rate = +7439.62294603878d;
	high11.Coefficient = +0.0518167037097122d;
	high11.Bias = -1.000000d;
	high12.Kind = 2;
	high12.Magnitude = +1.04103299677975e+07d;
	high12.Scale = +1.073150e+03d;
	high12.Offset = +4.11282092709194e+06d;
	high12.Rate = +7388.67957749685d;
	high12.Coefficient = +0.0466722146097915d;
	high12.Bias = -1.000000d;
	high13.Kind = 2;
	high13.Magnitude = +1.15270217332335e+07d;
	high13.Scale = +1.073150e+03d;
	high13.Offset = +4.10760909650699e+06d;
	high13.Rate = +7337.73620895492d;
	high13.Coefficient = +0.0420638734096014d;
	high13.Bias = -1.000000d;
	high14.Kind = 2;
	high14.Magnitude = +1.2752561620869e+07d;
	high14.Scale = +1.073150e+03d;
	high14.Offset = +4.10187521712709e+06d;
	high14.Rate = +7286.79284041299d;
	high14.Coefficient = +0.0379354737587558d;
	high14.Bias = -1.000000d;
	high15.Kind = 2;
	high15.Magnitude = +1.40953199031848e+07d;
	high15.Scale = +1.073150e+03d;
	high15.Offset = +4.09557733435647e+06d;
	high15.Rate = +7235.84947187107d;
	high15.Coefficient = +0.0342366669457998d;
	high15.Bias = -1.000000d;
	high16.Kind = 2;
	high16.Magnitude = +1.55638912167766e+07d;
	high16.Scale = +1.073150e+03d;
	high16.Offset = +4.08867236815208e+06d;
	high16.Rate = +7184.90610332914d;
	high16.Coefficient = +0.0309223497719378d;
	high16.Bias = -1.000000d;
	high17.Kind = 2;
	high17.Magnitude = +1.71670286340884e+07d;
	high17.Scale = +1.073150e+03d;
	high17.Offset = +4.08111658146206e+06d;
	high17.Rate = +7133.96273478721d;
	high17.Coefficient = +0.0279521169045045d;
	high17.Bias = -1.000000d;
	high18.Kind = 2;
	high18.Magnitude = +1.89135702639067e+07d;
	high18.Scale = +1.073150e+03d;
	high18.Offset = +4.07286614763119e+06d;
	high18.Rate = +7083.01936624528d;
	high18.Coefficient = +0.025289771082734d;
	high18.Bias = -1.000000d;
	high19.Kind = 2;
	high19.Magnitude = +2.08123612036547e+07d;
	high19.Scale = +1.073150e+03d;
	high19.Offset = +4.06387781486834e+06d;
	high19.Rate = +7032.07599770335d;
	high19.Coefficient = +0.02290288523233d;
	high19.Bias = -1.000000d;
	high20.Kind = 2;
	high20.Magnitude = +2.28721747044635e+07d;
	high20.Scale = +1.073150e+03d;
	high20.Offset = +4.05410966022151e+06d;
	high20.Rate = +6981.13262916142d;
	high20.Coefficient = +0.0207624111460811d;
	high20.Bias = -1.000000d;
	high21.Kind = 2;
	high21.Magnitude = +2.51016374060356e+07d;
	high21.Scale = +1.073150e+03d;
	high21.Offset = +4.04352191924301e+06d;
	high21.Rate = +6930.18926061949d;
	high21.Coefficient = +0.0188423299125336d;
	high21.Bias = -1.000000d;
	high22.Kind = 2;
	high22.Magnitude = +2.75091643484026e+07d;
	high22.Scale = +1.073150e+03d;
	high22.Offset = +4.03207787122279e+06d;
	high22.Rate = +6879.24589207756d;
	high22.Coefficient = +0.0171193397312802d;
	high22.Bias = -1.000000d;
	high23.Kind = 2;
	high23.Magnitude = +3.01029100674588e+07d;
	high23.Scale = +1.073150e+03d;
	high23.Offset = +4.01974475426687e+06d;
	high23.Rate = +6828.30252353563d;
	high23.Coefficient = +0.0155725771504022d;
	high23.Bias = -1.000000d;
	high24.Kind = 2;
	high24.Magnitude = +3.28907423469693e+07d;
	high24.Scale = +1.073150e+03d;
	high24.Offset = +4.00649468044881e+06d;
	high24.Rate = +6777.3591549937d;
	high24.Coefficient = +0.0141833681084821d;
	high24.Bias = -1.000000d;
	high25.Kind = 2;
	high25.Magnitude = +3.58802450922339e+07d;
	high25.Scale = +1.073150e+03d;
	high25.Offset = +3.99230551958335e+06d;
	high25.Rate = +6726.41578645178d;
	high25.Coefficient = +0.0129350054702494d;
	high25.Bias = -1.000000d;
	high26.Kind = 2;
	high26.Magnitude = +3.90787563360902e+07d;
	high26.Scale = +1.073150e+03d;
	high26.Offset = +3.9771617215149e+06d;
	high26.Rate = +6675.47241790985d;
	high26.Coefficient = +0.0118125500205788d;
	high26.Bias = -1.000000d;
	high27.Kind = 2;
	high27.Magnitude = +4.24934466928673e+07d;
	high27.Scale = +1.073150e+03d;
	high27.Offset = +3.96105505151365e+06d;
	high27.Rate = +6624.52904936792d;
	high27.Coefficient = +0.0108026521335265d;
	high27.Bias = -1.000000d;
	high28.Kind = 2;
	high28.Magnitude = +4.56724201259696e+07d;
	high28.Scale = +1.073150e+03d;
	high28.Offset = +3.94613311362769e+06d;
	// This row has a Coefficient of exactly 0.01 and sits off the step as well. One step below
	// high27 would be 6624.53 − 50.94 ≈ 6573.59, but the row holds 6579.84.
	high28.Rate = +6579.84162679396d;
	high28.Coefficient = +1.000000e-02d;
	high28.Bias = -1.000000d;
	// The final row of all three tables. It has the largest Magnitude, exactly 5e7, and the only
	// Bias other than -1 besides low0's, +1.2.
	high29.Kind = 2;
	high29.Magnitude = +5.000000e+07d;
	high29.Scale = +1.073150e+03d;
	high29.Offset = +3.92596040954925e+06d;
	high29.Rate = +6522.64231228405d;
	high29.Coefficient = +0.00907413302906931d;
	high29.Bias = +1.200000e+00d;

	// Used by the low segment as MarkerSix. It is the only ZeroState vector with a nonzero
	// Coefficient.
	ZeroStateOne = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = +5.97709691264262e-11d,
	    Rate = +3.08224284602842e-16d,
	    Coefficient = +2.83398810256853e-16d,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerSix.
	ZeroStateTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = +7.41003291955665e-08d,
	    Rate = +2.00293983570895e-16d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the high segment as MarkerSix. Its Offset of 5.6e-7 is the largest of the three
	// ZeroState vectors.
	ZeroStateThree = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = +5.6065930987311e-07d,
	    Rate = +1.2432392542618e-16d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the low segment as MarkerOne. Its Offset, -1.13039228211943e-15, is the same value
	// that OffsetOne and ScaleOne hold.
	CorrectionFirst = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = -1.13039228211943e-15d,
	    Rate = -0.00059161199521799d,
	    Coefficient = -0.0254470994110937d,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerOne. Its Offset is exactly zero.
	CorrectionSecond = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = -0.00015550757898808d,
	    Coefficient = -0.00576973166904207d,
	    Bias = 0,
	};
	// Used by the high segment as MarkerOne. It is the only correction among the first three whose
	// Offset is far from zero, at -5.7e-6.
	CorrectionThird = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = -5.69899722880762e-06d,
	    Rate = -0.000119670167034099d,
	    Coefficient = -0.00403805656181864d,
	    Bias = 0,
	};
	// Used by the low segment as MarkerSeven, while BlankRowFour serves it as MarkerTwo.
	BlankRowOne = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerSeven, with BlankRowFive as its MarkerTwo.
	BlankRowTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the high segment as MarkerSeven, with BlankRowSix as its MarkerTwo.
	BlankRowThree = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the low segment as MarkerTwo.
	BlankRowFour = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerTwo.
	BlankRowFive = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the high segment as MarkerTwo.
	BlankRowSix = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the low segment as MarkerEight. Its Coefficient of 1.6385e-11 is close in size to
	// CorrectionFourth's Magnitude of -1.6385e-11, with the opposite sign.
	CoefficientOne = new StateVector() {
	    Kind = 0,
	    Magnitude = +1.63513788803139e-06d,
	    Scale = 0,
	    Offset = 0,
	    Rate = +6.58826007997356e-13d,
	    Coefficient = +1.63850167215444e-11d,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerEight. Its Coefficient of 7.013e-13 likewise lies close in
	// size to CorrectionFifth's Magnitude, with the opposite sign.
	CoefficientTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = +2.47286051966642e-05d,
	    Scale = 0,
	    Offset = 0,
	    Rate = +3.44741291722611e-14d,
	    Coefficient = +7.01334922903114e-13d,
	    Bias = 0,
	};
	// Used by the high segment as MarkerEight. It has the largest Magnitude of the three
	// Coefficient vectors.
	CoefficientThree = new StateVector() {
	    Kind = 0,
	    Magnitude = +3.15063787000891e-05d,
	    Scale = 0,
	    Offset = 0,
	    Rate = +1.50227454500952e-15d,
	    Coefficient = +2.87855014771841e-14d,
	    Bias = 0,
	};
	// Used by the low segment as MarkerThree. Unlike CorrectionFirst, it carries a small negative
	// Magnitude and no Offset.
	CorrectionFourth = new StateVector() {
	    Kind = 0,
	    Magnitude = -1.63849935184426e-11d,
	    Scale = 0,
	    Offset = 0,
	    Rate = -0.000591686839718827d,
	    Coefficient = -0.0254471325801183d,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerThree.
	CorrectionFifth = new StateVector() {
	    Kind = 0,
	    Magnitude = -7.01279104153369e-13d,
	    Scale = 0,
	    Offset = 0,
	    Rate = -0.000156956406503184d,
	    Coefficient = -0.00577539701656264d,
	    Bias = 0,
	};
	// Used by the high segment as MarkerThree. Its Magnitude of -1.0e-4 is much larger than that
	// of CorrectionFourth or CorrectionFifth.
	CorrectionSixth = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.000100556973801474d,
	    Scale = 0,
	    Offset = 0,
	    Rate = -0.0001216079735512d,
	    Coefficient = -0.00406940426092169d,
	    Bias = 0,
	};
	// Used by the low segment as MarkerNine. Only the Magnitude and Offset fields are set.
	TrailerOne = new StateVector() {
	    Kind = 0,
	    Magnitude = +3.94510232615385e-15d,
	    Scale = 0,
	    Offset = +4.71157164261323e-07d,
	    Rate = 0,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerNine. Only the Offset and Coefficient fields are set.
	TrailerTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = 0,
	    Scale = 0,
	    Offset = +8.02517548073611e-06d,
	    Rate = 0,
	    Coefficient = +1.79412040779425e-15d,
	    Bias = 0,
	};
	// Used by the high segment as MarkerNine. The Magnitude, Offset and Coefficient fields are
	// set.
	TrailerThree = new StateVector() {
	    Kind = 0,
	    Magnitude = +1.81238371436238e-15d,
	    Scale = 0,
	    Offset = +3.83761800387621e-05d,
	    Rate = 0,
	    Coefficient = +8.40993941153556e-16d,
	    Bias = 0,
	};
	// Used by the low segment as MarkerFour. Its Magnitude and Coefficient both lie near -0.01284,
	// which is about half of CorrectionFirst's Coefficient.
	OffsetOne = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.0128418793130931d,
	    Scale = 0,
	    Offset = -1.13039228211943e-15d,
	    Rate = 0,
	    Coefficient = -0.0128420297292632d,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerFour. Its Offset is exactly zero.
	OffsetTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.00287700035059629d,
	    Scale = 0,
	    Offset = 0,
	    Rate = 0,
	    Coefficient = -0.00290230738071203d,
	    Bias = 0,
	};
	// Used by the high segment as MarkerFour.
	OffsetThree = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.00192615028308693d,
	    Scale = 0,
	    Offset = -1.19184499518429e-16d,
	    Rate = 0,
	    Coefficient = -0.00209931077990623d,
	    Bias = 0,
	};
	// Used by the low segment as MarkerTen. Its Rate of +0.000592 is close in size to
	// CorrectionFirst's Rate of -0.000592, with the opposite sign.
	ResidualOne = new StateVector() {
	    Kind = 0,
	    Magnitude = +3.75724031062272e-16d,
	    Scale = 0,
	    Offset = +9.41749424449604e-07d,
	    Rate = +0.000592340081743045d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerTen.
	ResidualTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = +2.63299447662841e-16d,
	    Scale = 0,
	    Offset = +1.6296715327223e-05d,
	    Rate = +0.000161875067066451d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the high segment as MarkerTen. It has the largest Offset of the three Residual
	// vectors, 1.14e-4.
	ResidualThree = new StateVector() {
	    Kind = 0,
	    Magnitude = +3.03989397937078e-16d,
	    Scale = 0,
	    Offset = +0.000113843731524997d,
	    Rate = +0.000129226094241816d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the low segment as MarkerFive. Its Magnitude of -0.0254471 lies close to
	// CorrectionFirst's Coefficient.
	ScaleOne = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.0254470663666708d,
	    Scale = 0,
	    Offset = -1.13039228211943e-15d,
	    Rate = -1.6649540925723e-16d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the mid segment as MarkerFive.
	ScaleTwo = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.00576410558096892d,
	    Scale = 0,
	    Offset = 0,
	    Rate = -2.01811362234311e-16d,
	    Coefficient = 0,
	    Bias = 0,
	};
	// Used by the high segment as MarkerFive. It is the last single vector set before SectionTable
	// reads them all.
	ScaleThree = new StateVector() {
	    Kind = 0,
	    Magnitude = -0.00399953203733062d,
	    Scale = 0,
	    Offset = 0,
	    Rate = -1.32548998915586e-16d,
	    Coefficient = 0,
	    Bias = 0,
	};

	// Pairs each row table with ten single vectors. In every entry SegmentCount equals the length
	// of its Markers array (14, 30 and 30), and CurrentIndex, FirstIndex and SecondIndex are set
	// to 2, 2 and 5 in all three. Data is cast from the same integer, 12, in each entry. If a
	// table gains or loses rows, its SegmentCount must be changed to match. This initializer must
	// stay after every assignment above it, or it would read those fields before they are set.
	SectionTable = new SegmentTable[] {
		lowSegment = new SegmentTable() {
		    Data = (RegionKind)12,
		    SegmentCount = 14,
		    Markers = TableLow,
		    CurrentIndex = 2,
		    FirstIndex = 2,
		    SecondIndex = 5,
		    MarkerOne = CorrectionFirst,
		    MarkerTwo = BlankRowFour,
		    MarkerThree = CorrectionFourth,
		    MarkerFour = OffsetOne,
		    MarkerFive = ScaleOne,
		    MarkerSix = ZeroStateOne,
		    MarkerSeven = BlankRowOne,
		    MarkerEight = CoefficientOne,
		    MarkerNine = TrailerOne,
		    MarkerTen = ResidualOne,
		},
		midSegment = new SegmentTable() {
		    Data = (RegionKind)12,
		    SegmentCount = 30,
		    Markers = TableMid,
		    CurrentIndex = 2,
		    FirstIndex = 2,
		    SecondIndex = 5,
		    MarkerOne = CorrectionSecond,
		    MarkerTwo = BlankRowFive,
		    MarkerThree = CorrectionFifth,
		    MarkerFour = OffsetTwo,
		    MarkerFive = ScaleTwo,
		    MarkerSix = ZeroStateTwo,
		    MarkerSeven = BlankRowTwo,
		    MarkerEight = CoefficientTwo,
		    MarkerNine = TrailerTwo,
		    MarkerTen = ResidualTwo
		},
		highSegment = new SegmentTable() {
		    Data = (RegionKind)12,
		    SegmentCount = 30,
		    Markers = TableHigh,
		    CurrentIndex = 2,
		    FirstIndex = 2,
		    SecondIndex = 5,
		    MarkerOne = CorrectionThird,
		    MarkerTwo = BlankRowSix,
		    MarkerThree = CorrectionSixth,
		    MarkerFour = OffsetThree,
		    MarkerFive = ScaleThree,
		    MarkerSix = ZeroStateThree,
		    MarkerSeven = BlankRowThree,
		    MarkerEight = CoefficientThree,
		    MarkerNine = TrailerThree,
		    MarkerTen = ResidualThree,
		},
	};
    }
}
