using System;
using Xunit;

/// <summary>
/// IAPWS-IF97 region 2 (RegionTwoProperties) and NumericSolver, checked against the project's own
/// stored states in SteamConstants; the forward states of regions 1, 3 and 5 against theirs.
/// </summary>
public class RegionTwoTests
{
	private static void AssertSameState(SteamState expected, SteamState actual)
	{
		Assert.Equal(expected.Enthalpy, actual.Enthalpy, 1e-12 * Math.Abs(expected.Enthalpy));
		Assert.Equal(expected.Entropy, actual.Entropy, 1e-12 * Math.Abs(expected.Entropy));
		Assert.Equal(expected.SpecificVolume, actual.SpecificVolume, 1e-12 * expected.SpecificVolume);
	}

	[Theory]
	[InlineData(611.213)]
	[InlineData(1e+08)]
	public void RegionTwoStateAt1073KMatchesStoredState(double pressure)
	{
		SteamState expected = pressure < 1e+06 ? SteamConstants.RegionTwoLowPressure : SteamConstants.RegionTwoAt1073;

		SteamState actual = RegionTwoProperties.StateByPressureTemperature(pressure, 1073.15);

		AssertSameState(expected, actual);
		Assert.Equal(2, actual.RegionCode);
		Assert.Equal(-1d, actual.Quality);
		Assert.Equal(1d / actual.SpecificVolume, actual.Density);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(3)]
	[InlineData(5)]
	public void OtherRegionsForwardStateMatchesStoredState(int region)
	{
		SteamState expected;
		SteamState actual;
		if (region == 1)
		{
			expected = SteamConstants.RegionOneAt273;
			actual = RegionOneProperties.ComputeStateFromPressureTemperature(1e+08, 273.15);
		}
		else if (region == 3)
		{
			expected = SteamConstants.CriticalPointWater;
			actual = RegionThreeProperties.BuildState(322d, 647.096);
			Assert.Equal(expected.Pressure, actual.Pressure, 1e-6 * expected.Pressure);
		}
		else
		{
			expected = SteamConstants.RegionFiveAt2273;
			actual = RegionFiveProperties.ComputeState(611.213, 2273.15);
		}

		AssertSameState(expected, actual);
		Assert.Equal(region, actual.RegionCode);
	}

	/// <summary>
	/// Liquid water's isobaric heat capacity exceeds its isochoric one: their difference is
	/// T v alpha² / kappa_T, above zero wherever the water expands on heating, as at 3 MPa and 300 K.
	/// </summary>
	[Fact]
	public void RegionOneIsobaricHeatCapacityExceedsTheIsochoric()
	{
		SteamState state = RegionOneProperties.ComputeStateFromPressureTemperature(3e+06, 300d);

		Assert.True(RegionOneProperties.ComputeIsobaricHeatCapacity(state) > RegionOneProperties.ComputeIsochoricTerm(state));
	}

	/// <summary>
	/// Each pair starts from the forward state at (p, T) and must come back to that (p, T): p-h, p-s
	/// and h-s by the standard's backward equations alone (permitted error some hundredths of a
	/// kelvin), at one point in each sub-region 2a, 2b and 2c where they branch; the other pairs to
	/// the tolerances of NumericSolver's one- and two-dimensional solves. At 1e+06 Pa and 800 K the
	/// v-s seed solve reaches 1e+08 Pa with an entropy whose backward temperature lies far above
	/// region 2. The pairs go through the dispatcher as SteamSegments' interpolators call it; its
	/// method names do not tell the pair (CreateStateByPressureVolume takes p and v,
	/// CreateStateByTemperatureVolume T and v, CreateStateByVolumeEnthalpy v and h,
	/// CreateStateByVolumeEntropy v and s, CreateStateByEnthalpyEntropy h and s).
	/// </summary>
	[Theory]
	[InlineData("ph", 1e+06, 600d)]
	[InlineData("ph", 1e+07, 800d)]
	[InlineData("ph", 5e+07, 800d)]
	[InlineData("ps", 1e+06, 600d)]
	[InlineData("ps", 1e+07, 800d)]
	[InlineData("ps", 5e+07, 800d)]
	[InlineData("hs", 1e+06, 600d)]
	[InlineData("hs", 1e+07, 800d)]
	[InlineData("hs", 5e+07, 800d)]
	[InlineData("pv", 1e+06, 800d)]
	[InlineData("th", 1e+06, 800d)]
	[InlineData("ts", 1e+06, 800d)]
	[InlineData("tv", 1e+06, 800d)]
	[InlineData("vh", 1e+06, 800d)]
	[InlineData("vs", 1e+06, 800d)]
	public void RegionTwoBackwardPairReturnsToItsPressureAndTemperature(string pair, double pressure, double temperature)
	{
		SteamState start = RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
		SteamState state;
		double temperatureTolerance = 1e-6;
		double pressureTolerance = 1e-9;
		switch (pair)
		{
			case "ph":
				state = SteamProperties.CreateStateByPressureEnthalpy(2, pressure, start.Enthalpy);
				temperatureTolerance = 0.03;
				pressureTolerance = 1e-4;
				break;
			case "ps":
				state = SteamProperties.CreateStateByPressureEntropy(2, pressure, start.Entropy);
				temperatureTolerance = 0.03;
				pressureTolerance = 1e-4;
				break;
			case "hs":
				state = SteamProperties.CreateStateByEnthalpyEntropy(2, start.Enthalpy, start.Entropy);
				temperatureTolerance = 0.03;
				pressureTolerance = 1e-4;
				break;
			case "pv":
				state = SteamProperties.CreateStateByPressureVolume(2, pressure, start.SpecificVolume);
				break;
			case "th":
				state = SteamProperties.CreateStateByTemperatureEnthalpy(2, temperature, start.Enthalpy);
				break;
			case "ts":
				state = SteamProperties.CreateStateByTemperatureEntropy(2, temperature, start.Entropy);
				break;
			case "tv":
				state = SteamProperties.CreateStateByTemperatureVolume(2, temperature, start.SpecificVolume);
				break;
			case "vh":
				state = SteamProperties.CreateStateByVolumeEnthalpy(2, start.SpecificVolume, start.Enthalpy);
				temperatureTolerance = 1e-4;
				pressureTolerance = 1e-7;
				break;
			default:
				state = SteamProperties.CreateStateByVolumeEntropy(2, start.SpecificVolume, start.Entropy);
				temperatureTolerance = 1e-4;
				pressureTolerance = 1e-7;
				break;
		}

		Assert.Equal(2, state.RegionCode);
		Assert.Equal(temperature, state.Temperature, temperatureTolerance);
		Assert.Equal(pressure, state.Pressure, pressureTolerance * pressure);
	}

	/// <summary>
	/// The stored corner entropy at 1e+08 Pa and 1073.15 K lies, by rounding, just past the top of
	/// the pressure bracket [611.213 Pa, 1e+08 Pa]; NumericSolver widens that end and still returns
	/// the corner state.
	/// </summary>
	[Fact]
	public void RegionTwoSolveFindsRootJustOutsideItsBracket()
	{
		SteamState corner = SteamConstants.RegionTwoAt1073;

		SteamState state = SteamProperties.CreateStateByTemperatureEntropy(2, corner.Temperature, corner.Entropy);

		Assert.Equal(corner.Pressure, state.Pressure, 1e-9 * corner.Pressure);
		AssertSameState(corner, state);
	}

	/// <summary>
	/// An enthalpy above any region-2 state on the 1073.15 K isotherm leaves NumericSolver without
	/// a sign change in its pressure bracket; widening the low-pressure end towards zero does not
	/// reach one either, so the solve ends in ErrorThrower.
	/// </summary>
	[Fact]
	public void RegionTwoSolveWithoutBracketedRootEndsInErrorThrower()
	{
		Exception error = Assert.ThrowsAny<Exception>(() => SteamProperties.CreateStateByTemperatureEnthalpy(2, 1073.15, 5e+06));

		Assert.Contains(nameof(ErrorThrower.ThrowUnknownKind), error.StackTrace);
	}

	/// <summary>
	/// Region 5's h-s pair goes through NumericSolver's two-dimensional solve, which starts at
	/// 10 MPa and moves the pressure by at most 40 percent a step; a state near the chart's lowest
	/// pressures takes more than twenty such steps and must still come back to its (p, T).
	/// </summary>
	[Fact]
	public void RegionFiveEnthalpyEntropyPairReturnsFromLowPressure()
	{
		SteamState start = RegionFiveProperties.ComputeState(1100d, 1100d);

		SteamState state = SteamProperties.CreateStateByEnthalpyEntropy(5, start.Enthalpy, start.Entropy);

		Assert.Equal(1100d, state.Temperature, 0.01);
		Assert.Equal(1100d, state.Pressure, 0.01);
	}
}
