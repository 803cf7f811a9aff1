using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The steam core as the program joins it. The info window's pairs go AppContext ->
/// DiagramRenderer.SetStateFrom* -> SteamProperties.FindRegion* (two properties) or
/// SteamProperties.Create* (a property and the quality); the isolines are SteamSegments'
/// crossings and SegmentBuilder's boundary tables along the same line. Two-phase states are
/// checked against SteamPropertyTables, whose levels are mixtures at 18.6973 K steps.
/// </summary>
public class CoreTests
{
	private static void AssertClose(double expected, double actual, double relative)
	{
		Assert.Equal(expected, actual, relative * Math.Abs(expected));
	}

	private static void AssertSameState(StateVector expected, SteamState actual, double relative)
	{
		AssertClose(expected.Magnitude, actual.Pressure, relative);
		AssertClose(expected.Scale, actual.Temperature, relative);
		AssertClose(expected.Offset, actual.Enthalpy, relative);
		AssertClose(expected.Rate, actual.Entropy, relative);
		AssertClose(expected.Coefficient, actual.SpecificVolume, relative);
	}

	/// <summary>
	/// Level 10 row 10 is x = 0.5 at 441.4257 K, beside the low-pressure part of the saturated
	/// vapour line; level 15 row 19 is x = 0.95 at 534.9165 K, beside its high-pressure part. The
	/// property pairs come back to the stored row. A quality line can reach one enthalpy, entropy or
	/// volume twice, so for those pairs the state found must lie on the quality line at that value.
	/// </summary>
	[Theory]
	[InlineData("pH", 10, 10)]
	[InlineData("pS", 10, 10)]
	[InlineData("pV", 10, 10)]
	[InlineData("TH", 10, 10)]
	[InlineData("TS", 10, 10)]
	[InlineData("TV", 10, 10)]
	[InlineData("HS", 10, 10)]
	[InlineData("VH", 10, 10)]
	[InlineData("VS", 10, 10)]
	[InlineData("pX", 10, 10)]
	[InlineData("TX", 10, 10)]
	[InlineData("HX", 10, 10)]
	[InlineData("SX", 10, 10)]
	[InlineData("VX", 10, 10)]
	[InlineData("pH", 15, 19)]
	[InlineData("pS", 15, 19)]
	[InlineData("pV", 15, 19)]
	[InlineData("TH", 15, 19)]
	[InlineData("TS", 15, 19)]
	[InlineData("TV", 15, 19)]
	[InlineData("HS", 15, 19)]
	[InlineData("VH", 15, 19)]
	[InlineData("VS", 15, 19)]
	[InlineData("pX", 15, 19)]
	[InlineData("TX", 15, 19)]
	[InlineData("HX", 15, 19)]
	[InlineData("SX", 15, 19)]
	[InlineData("VX", 15, 19)]
	public void PairInsideTheDomeGivesTheStoredMixture(string pair, int level, int row)
	{
		StateVector stored = (level == 10 ? SteamPropertyTables.PressureLevel10 : SteamPropertyTables.PressureLevel15)[row];
		double p = stored.Magnitude, t = stored.Scale, h = stored.Offset, s = stored.Rate, v = stored.Coefficient, x = stored.Bias;

		SteamState state;
		switch (pair)
		{
			case "pH": state = SteamProperties.FindRegionByPressureEnthalpy(p, h); break;
			case "pS": state = SteamProperties.FindRegionByPressureEntropy(p, s); break;
			case "pV": state = SteamProperties.FindRegionByPressureVolume(p, v); break;
			case "TH": state = SteamProperties.FindRegionByTemperatureEnthalpy(t, h); break;
			case "TS": state = SteamProperties.FindRegionByTemperatureEntropy(t, s); break;
			case "TV": state = SteamProperties.FindRegionByTemperatureVolume(t, v); break;
			case "HS": state = SteamProperties.FindRegionByEnthalpyEntropy(h, s); break;
			case "VH": state = SteamProperties.FindRegionByVolumeEnthalpy(v, h); break;
			case "VS": state = SteamProperties.FindRegionByVolumeEntropy(v, s); break;
			case "pX": state = SteamProperties.CreateSaturationPoint(p, x); break;
			case "TX": state = SteamProperties.CreateSaturationPointAlt(t, x); break;
			case "HX": state = SteamProperties.CreateMixtureByQuality(x, h); break;
			case "SX": state = SteamProperties.CreateMixtureByQualityAlt(x, s); break;
			default: state = SteamProperties.CreateMixtureByQualityB(x, v); break;
		}

		Assert.Equal(4, state.RegionCode);
		Assert.Equal(x, state.Quality, 1e-9);
		if (pair == "HX" || pair == "SX" || pair == "VX")
		{
			AssertSameState(new StateVector(SteamProperties.CreateSaturationPoint(state.Pressure, x)), state, 1e-9);
		}
		else
		{
			AssertSameState(stored, state, 1e-9);
		}
	}

	/// <summary>
	/// ClassifyRegion sends each pressure and temperature to its region's formulas.
	/// </summary>
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(5)]
	public void PressureAndTemperatureGiveTheStoredStateOfTheirRegion(int region)
	{
		StateVector stored;
		if (region == 1)
		{
			stored = new StateVector(SteamConstants.RegionOneAt273);
		}
		else if (region == 2)
		{
			stored = new StateVector(SteamConstants.RegionTwoLowPressure);
		}
		else if (region == 3)
		{
			stored = SupercriticalStateTables.StateTables[0].Markers[1];
		}
		else
		{
			stored = new StateVector(SteamConstants.RegionFiveAt2273);
		}

		SteamState state = SteamProperties.FindRegion(stored.Magnitude, stored.Scale);

		Assert.Equal(region, state.RegionCode);
		AssertSameState(stored, state, 1e-9);
	}

	/// <summary>
	/// Saturated states stored by the tables, from each of the saturation formulas: liquid from
	/// region 1 (SaturatedLiquidTables, by temperature), liquid and vapour from region 3
	/// (SaturatedLiquidNearCriticalTables, SaturatedVaporNearCriticalTables, by pressure) and
	/// mixtures on the 611.213 Pa line (LowPressureTwoPhaseTables). The end rows at 611.213 Pa and
	/// 273.15 K, at 1.65292e+07 Pa and at the critical point are stored constants off the line and
	/// are left out.
	/// </summary>
	[Theory]
	[InlineData("SaturatedLiquidTables")]
	[InlineData("SaturatedLiquidNearCriticalTables")]
	[InlineData("SaturatedVaporNearCriticalTables")]
	[InlineData("LowPressureTwoPhaseTables")]
	public void SaturationPointGivesTheStoredRows(string name)
	{
		SegmentTable[] tables = name == "SaturatedLiquidTables" ? SaturatedLiquidTables.TableSections : name == "SaturatedLiquidNearCriticalTables" ? SaturatedLiquidNearCriticalTables.Segments : name == "SaturatedVaporNearCriticalTables" ? SaturatedVaporNearCriticalTables.ReferenceSets : LowPressureTwoPhaseTables.PhaseModels;
		int compared = 0;
		foreach (SegmentTable table in tables)
		{
			foreach (StateVector row in table.Markers)
			{
				if (row.Kind != 4 || row.Magnitude == 1.65292e+07 || (row.Magnitude == 611.213 && row.Scale == 273.15))
				{
					continue;
				}
				SteamState state = name == "SaturatedLiquidTables" ? SteamProperties.CreateSaturationPointAlt(row.Scale, row.Bias) : SteamProperties.CreateSaturationPoint(row.Magnitude, row.Bias);
				AssertSameState(row, state, 1e-12);
				Assert.Equal(row.Bias, state.Quality);
				compared++;
			}
		}
		Assert.True(compared >= 18);
	}

	/// <summary>
	/// The saturated vapour from region 2 at 4 MPa is stored as SteamConstants.RegionThreeMidDensity.
	/// </summary>
	[Fact]
	public void SaturationPointGivesTheStoredVapourAt4MPa()
	{
		SteamState state = SteamProperties.CreateSaturationPoint(4e+06, 1.0);

		AssertSameState(new StateVector(SteamConstants.RegionThreeMidDensity), state, 1e-12);
	}

	/// <summary>
	/// Each line's crossings, from SteamSegments' formulas and from SegmentBuilder's tables, run
	/// through the same regions in the same order, through the tables of those boundaries (their
	/// RegionKind names the line each follows). A crossing on the saturated vapour line beside
	/// region 2 (SaturatedVaporTables.CorrelationSets) lies within that table's margins of its
	/// interpolated state, which is what RegionDetector relies on.
	/// </summary>
	[Theory]
	[InlineData("p", 4e+06, "0-1 1-4 4-2 2-5 5-0", "Tmin1 Surplt1 Surglt2 Tmax2 Hpm")]
	[InlineData("T", 450d, "0-2 2-4 4-1 1-0", "Hvplo Surplt2 Surplt1 Hhplt")]
	[InlineData("h", 2.6e+06, "0-2 2-4 4-2 2-3 3-0", "Hvplo Surplt2 Surglt2 Surplt3 Hlplt")]
	[InlineData("h", 2.7e+06, "0-2 2-4 4-2 2-3 3-0", "Hvplo Surplt2 Surglt2 K4 Hlplt")]
	[InlineData("s", 6000d, "0-4 4-2 2-0", "Hlplo Surglt2 Hvplt")]
	[InlineData("v", 0.1, "0-4 4-2 2-5 5-0", "Hlplo Surplt2 Tmax2 Hpm")]
	public void IsolineCrossesTheRegionBoundariesInOrder(string line, double value, string regions, string kinds)
	{
		SteamState[] crossings;
		Segment[] segments;
		switch (line)
		{
			case "p": crossings = SteamSegments.BuildPressureSegments(value); segments = SegmentBuilder.PressureSegments(value); break;
			case "T": crossings = SteamSegments.BuildTemperatureSegments(value); segments = SegmentBuilder.TemperatureSegments(value); break;
			case "h": crossings = SteamSegments.BuildEnthalpySegments(value); segments = SegmentBuilder.EnthalpySegments(value); break;
			case "s": crossings = SteamSegments.BuildEntropySegments(value); segments = SegmentBuilder.EntropySegments(value); break;
			default: crossings = SteamSegments.BuildVolumeSegments(value); segments = SegmentBuilder.VolumeSegments(value); break;
		}

		List<string> crossingRegions = new List<string>();
		List<string> segmentRegions = new List<string>();
		List<string> segmentKinds = new List<string>();
		for (int i = 0; i < segments.Length; i++)
		{
			segmentRegions.Add(segments[i].Span.Index + "-" + segments[i].Span.Group);
			segmentKinds.Add(segments[i].Source.Data.ToString());
		}
		foreach (SteamState crossing in crossings)
		{
			crossingRegions.Add(crossing.ValidityCode + "-" + crossing.StatusCode);
		}
		Assert.Equal(regions, string.Join(" ", crossingRegions));
		Assert.Equal(regions, string.Join(" ", segmentRegions));
		Assert.Equal(kinds, string.Join(" ", segmentKinds));

		for (int i = 0; i < segments.Length; i++)
		{
			SegmentTable table = segments[i].Source;
			if (Array.IndexOf(SaturatedVaporTables.CorrelationSets, table) < 0)
			{
				continue;
			}
			// Along p and T lines the enthalpy is compared, along h, s and v lines the pressure.
			double exact = line == "p" || line == "T" ? crossings[i].Enthalpy : crossings[i].Pressure;
			double found = line == "p" || line == "T" ? segments[i].Span.Offset : segments[i].Span.Magnitude;
			StateVector upper = line == "p" ? table.MarkerSix : line == "T" ? table.MarkerSeven : line == "h" ? table.MarkerEight : line == "s" ? table.MarkerNine : table.MarkerTen;
			StateVector lower = line == "p" ? table.MarkerOne : line == "T" ? table.MarkerTwo : line == "h" ? table.MarkerThree : line == "s" ? table.MarkerFour : table.MarkerFive;
			double deviation = (exact - found) / exact;
			Assert.InRange(deviation, line == "p" || line == "T" ? lower.Offset : lower.Magnitude, line == "p" || line == "T" ? upper.Offset : upper.Magnitude);
		}
	}

	/// <summary>
	/// The quality line runs from the 611.213 Pa line (stored as LowPressureTwoPhaseTables' row at
	/// x = 1/19) to the critical point.
	/// </summary>
	[Fact]
	public void QualityIsolineRunsFromTheTripleLineToTheCriticalPoint()
	{
		StateVector stored = LowPressureTwoPhaseTables.PhaseModels[0].Markers[1];

		SteamState[] crossings = SteamSegments.BuildQualitySegments(stored.Bias);

		Assert.Equal(2, crossings.Length);
		Assert.Equal("0-4 4-3", crossings[0].ValidityCode + "-" + crossings[0].StatusCode + " " + crossings[1].ValidityCode + "-" + crossings[1].StatusCode);
		AssertSameState(stored, crossings[0], 1e-12);
		Assert.Equal(stored.Bias, crossings[0].Quality);
		Assert.Equal(SteamConstants.CriticalPointWater.Enthalpy, crossings[1].Enthalpy);
		Assert.Equal(stored.Bias, crossings[1].Quality);
	}

	/// <summary>
	/// Within a table's margin RegionDetector settles the side by the exact crossing: a pressure a
	/// millionth above or below the saturated vapour's, at its enthalpy, is wet steam on one side and
	/// region 2 on the other. At 450 K the line is beside its rising part (Surplt2), where the wet
	/// side is the higher pressure; at 560 K beside its falling part (Surglt2), where it is the
	/// lower.
	/// </summary>
	[Theory]
	[InlineData(450d, 1.000001, 4)]
	[InlineData(450d, 0.999999, 2)]
	[InlineData(560d, 0.999999, 4)]
	[InlineData(560d, 1.000001, 2)]
	public void PressureAndEnthalpyBesideTheSaturatedVapourLineTakeTheirSide(double temperature, double factor, int region)
	{
		SteamState vapour = SteamProperties.CreateSaturationPointAlt(temperature, 1.0);

		SteamState state = SteamProperties.FindRegionByPressureEnthalpy(vapour.Pressure * factor, vapour.Enthalpy);

		Assert.Equal(region, state.RegionCode);
	}

	/// <summary>
	/// Pairs outside the charted range come back as region 0: below the triple-line pressure,
	/// beyond the enthalpy, entropy and volume bands of the isolines, and a quality point above the
	/// critical pressure or temperature.
	/// </summary>
	[Theory]
	[InlineData("pT", 600d, 300d)]
	[InlineData("pH", 600d, 1e+06)]
	[InlineData("pH", 1e+06, 8e+06)]
	[InlineData("pS", 1e+06, 2e+04)]
	[InlineData("pV", 1e+06, 5e+03)]
	[InlineData("pX", 3e+07, 0.5)]
	[InlineData("TX", 700d, 0.5)]
	public void PairOutsideTheChartGivesRegionZero(string pair, double first, double second)
	{
		SteamState state;
		switch (pair)
		{
			case "pT": state = SteamProperties.FindRegion(first, second); break;
			case "pH": state = SteamProperties.FindRegionByPressureEnthalpy(first, second); break;
			case "pS": state = SteamProperties.FindRegionByPressureEntropy(first, second); break;
			case "pV": state = SteamProperties.FindRegionByPressureVolume(first, second); break;
			case "pX": state = SteamProperties.CreateSaturationPoint(first, second); break;
			default: state = SteamProperties.CreateSaturationPointAlt(first, second); break;
		}

		Assert.Equal(0, state.RegionCode);
	}

	/// <summary>
	/// Pressure and temperature leave the quality open in region 4, so that request ends in
	/// ErrorThrower.
	/// </summary>
	[Fact]
	public void PressureAndTemperatureInRegionFourEndInErrorThrower()
	{
		Exception error = Assert.ThrowsAny<Exception>(() => SteamProperties.CreateStateByPressureTemp(4, 1e+06, 453.0));

		Assert.Contains(nameof(ErrorThrower.ThrowUnknownKind), error.StackTrace);
	}

	/// <summary>
	/// An enthalpy above every pressure level at its entropy is held to the top level, the
	/// critical one: its temperature and the quality of its row at that entropy.
	/// </summary>
	[Fact]
	public void BracketAboveTheTopPressureLevelTakesThatLevel()
	{
		StateVector row = SteamPropertyTables.PressureLevel21[10];
		double temperature = 0d, quality = 0d;

		BracketInterpolator.InterpolateBracket(3e+06, row.Rate, ref temperature, ref quality);

		Assert.Equal(row.Scale, temperature, 1e-9);
		Assert.Equal(row.Bias, quality, 1e-9);
	}
}
