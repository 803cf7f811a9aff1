/*
 * Fixed reference states and chart limits, held as shared static fields. Each SteamState pairs a
 * region code with pressure, temperature, enthalpy, entropy and specific volume. Its Quality
 * follows the region: -1.0 for region 1, 1.2 for region 2, 1.3 for region 3, 1.5 for region 5, and
 * 0.0 or 1.0 for region 4. AllRegions gathers a subset of these states into a list, and
 * ClampBetween keeps a value between two bounds given in either order. Only CriticalPointWater is
 * readonly; any code may reassign the other fields, and every reader then sees the new value.
 */
using System.Collections.Generic;
using System.Windows;

internal static class SteamConstants
{
	/// <summary>
	/// Region 1 at 100000000 Pa and 273.15 K. ChartMinimumEntropy and ChartMinimumVolume copy its
	/// entropy and specific volume.
	/// </summary>
	internal static SteamState RegionOneAt273 = new SteamState
	{
		RegionCode = 1,
		Pressure = 100000000.0,
		Temperature = 273.15,
		Enthalpy = 95385.96865976701,
		Entropy = -8.58228709262084,
		SpecificVolume = 0.000956686939148834,
		Quality = -1.0
	};

	/// <summary>
	/// Same pressure as RegionOneAt273, with the temperature raised to 623.15 K.
	/// </summary>
	internal static SteamState RegionOneAt623 = new SteamState
	{
		RegionCode = 1,
		Pressure = 100000000.0,
		Temperature = 623.15,
		Enthalpy = 1553922.5033716,
		Entropy = 3397.78295470189,
		SpecificVolume = 0.00131176002700414,
		Quality = -1.0
	};

	internal static SteamState RegionTwoAt863 = new SteamState
	{
		RegionCode = 2,
		Pressure = 100000000.0,
		Temperature = 863.15,
		Enthalpy = 2812942.06060041,
		Entropy = 5097.96902839319,
		SpecificVolume = 0.00258471849590485,
		Quality = 1.2
	};

	internal static SteamState RegionTwoAt1073 = new SteamState
	{
		RegionCode = 2,
		Pressure = 100000000.0,
		Temperature = 1073.15,
		Enthalpy = 3715188.94353767,
		Entropy = 6040.48367171238,
		SpecificVolume = 0.00433550765324878,
		Quality = 1.2
	};

	internal static SteamState RegionTwoHighPressure = new SteamState
	{
		RegionCode = 2,
		Pressure = 50000000.0,
		Temperature = 1073.15,
		Enthalpy = 3925960.40954925,
		Entropy = 6522.64231228405,
		SpecificVolume = 0.00907413302906931,
		Quality = 1.2
	};

	internal static SteamState RegionTwoAt2273 = new SteamState
	{
		RegionCode = 2,
		Pressure = 50000000.0,
		Temperature = 2273.15,
		Enthalpy = 7365802.23401565,
		Entropy = 8668.866265157529,
		SpecificVolume = 0.0214633996483061,
		Quality = 1.2
	};

	/// <summary>
	/// SaturationVaporLow and SaturationVaporTriple share 611.213 Pa and 273.15 K and differ only
	/// in Quality, 0.0 and 1.0, so they are the liquid and vapour ends of one saturated state.
	/// </summary>
	internal static SteamState SaturationVaporLow = new SteamState
	{
		RegionCode = 4,
		Pressure = 611.213,
		Temperature = 273.15,
		Enthalpy = -41.5878256593139,
		Entropy = -0.15454959192117199,
		SpecificVolume = 0.00100020697732425,
		Quality = 0.0
	};

	internal static SteamState SaturationVaporTriple = new SteamState
	{
		RegionCode = 4,
		Pressure = 611.213,
		Temperature = 273.15,
		Enthalpy = 2500892.61745023,
		Entropy = 9155.75915045612,
		SpecificVolume = 206.139607445584,
		Quality = 1.0
	};

	internal static SteamState RegionTwoLowPressure = new SteamState
	{
		RegionCode = 2,
		Pressure = 611.213,
		Temperature = 1073.15,
		Enthalpy = 4160660.92824867,
		Entropy = 11921.0548250511,
		SpecificVolume = 810.333014417133,
		Quality = 1.2
	};

	/// <summary>
	/// The only region 5 state here; 2273.15 K is also the temperature of RegionTwoAt2273, the
	/// highest in this class.
	/// </summary>
	internal static SteamState RegionFiveAt2273 = new SteamState
	{
		RegionCode = 5,
		Pressure = 611.213,
		Temperature = 2273.15,
		Enthalpy = 7376980.26359843,
		Entropy = 13904.9558398675,
		SpecificVolume = 1716.45254314089,
		Quality = 1.5
	};

	/// <summary>
	/// Matches the critical point of water, 22.064 MPa and 647.096 K. SpecificVolume is the
	/// reciprocal of Density: 1 / 322 = 0.0031055900621118.
	/// </summary>
	internal static readonly SteamState CriticalPointWater = new SteamState
	{
		RegionCode = 3,
		Pressure = 22064000.0,
		Temperature = 647.096,
		Enthalpy = 2087546.84511715,
		Entropy = 4412.02148223635,
		SpecificVolume = 0.0031055900621118,
		Density = 322.0,
		Quality = 1.3
	};

	/// <summary>
	/// This state and SaturationAt623Alt are the liquid (Quality 0.0) and vapour (Quality 1.0) ends
	/// at 623.15 K and 16529200 Pa. In both, Density is 1 / SpecificVolume, for example 1 /
	/// 0.00174006950940657 ≈ 574.69.
	/// </summary>
	internal static SteamState SaturationAt623 = new SteamState
	{
		RegionCode = 4,
		Pressure = 16529200.0,
		Temperature = 623.15,
		Enthalpy = 1670857.8787188502,
		Entropy = 3778.28069482193,
		SpecificVolume = 0.00174006950940657,
		Density = 574.6896860120479,
		Quality = 0.0
	};

	internal static SteamState SaturationAt623Alt = new SteamState
	{
		RegionCode = 4,
		Pressure = 16529200.0,
		Temperature = 623.15,
		Enthalpy = 2563592.0038864403,
		Entropy = 5210.887824927329,
		SpecificVolume = 0.00880093193154345,
		Density = 113.62433067069826,
		Quality = 1.0
	};

	/// <summary>
	/// RegionOneHighPressure and every state declared after it are left out of AllRegions.
	/// </summary>
	internal static SteamState RegionOneHighPressure = new SteamState
	{
		RegionCode = 1,
		Pressure = 18938449.99,
		Temperature = 273.15,
		Enthalpy = 18982.7657413145,
		Entropy = 0.475161005673929,
		SpecificVolume = 0.000990861610773436,
		Quality = -1.0
	};

	internal static SteamState RegionTwoSaturation623 = new SteamState
	{
		RegionCode = 2,
		Pressure = 611.213,
		Temperature = 623.15,
		Enthalpy = 3177723.1261441,
		Entropy = 10741.400767168001,
		SpecificVolume = 470.534591867521,
		Quality = 1.2
	};

	/// <summary>
	/// Its entropy, 4412.02148223635, is the same as CriticalPointWater's.
	/// </summary>
	internal static SteamState RegionThreeAt762 = new SteamState
	{
		RegionCode = 3,
		Pressure = 100000000.0,
		Temperature = 762.380873481,
		Enthalpy = 2256424.0427626,
		Entropy = 4412.02148223635,
		SpecificVolume = 0.00182829060266746,
		Quality = 1.3
	};

	internal static SteamState BoundaryB23Low = new SteamState
	{
		RegionCode = 4,
		Pressure = 812.694252417588,
		Temperature = 277.135047,
		Enthalpy = 16749.7967125436,
		Entropy = 60.8739470490326,
		SpecificVolume = 0.0010000743342817,
		Quality = 0.0
	};

	/// <summary>
	/// These three carry RegionCode 4 and Quality 1.0, like SaturationVaporTriple. Their pressure
	/// rises from 3078374.121 Pa to 6519898.049 Pa while their specific volume falls.
	/// </summary>
	internal static SteamState RegionThreeHighDensity = new SteamState
	{
		RegionCode = 4,
		Pressure = 3078374.121,
		Temperature = 508.44292279118997,
		Enthalpy = 2803285.1999999997,
		Entropy = 6175.6702486447975,
		SpecificVolume = 0.06495995881664818,
		Quality = 1.0
	};

	internal static SteamState RegionThreeMidDensity = new SteamState
	{
		RegionCode = 4,
		Pressure = 4000000.0,
		Temperature = 523.5075191240655,
		Enthalpy = 2800897.3222156395,
		Entropy = 6069.709159519124,
		SpecificVolume = 0.049776600933779114,
		Quality = 1.0
	};

	internal static SteamState RegionThreeLowDensity = new SteamState
	{
		RegionCode = 4,
		Pressure = 6519898.049,
		Temperature = 554.2139467100883,
		Enthalpy = 2778587.333452249,
		Entropy = 5850.0,
		SpecificVolume = 0.029626708575930378,
		Quality = 1.0
	};

	/// <summary>
	/// Four region 2 states with pressures from 19085602.11 Pa (D) to 56540056.572 Pa (C), each
	/// with an enthalpy near 2.6e6.
	/// </summary>
	internal static SteamState RegionTwoBoundaryA = new SteamState
	{
		RegionCode = 2,
		Pressure = 22119810.0000167,
		Temperature = 662.242492044277,
		Enthalpy = 2626377.4542816197,
		Entropy = 5239.74443119204,
		SpecificVolume = 0.00717876658648785,
		Quality = 1.2
	};

	internal static SteamState RegionTwoBoundaryB = new SteamState
	{
		RegionCode = 2,
		Pressure = 36495249.2144947,
		Temperature = 721.369999999988,
		Enthalpy = 2605498.40696678,
		Entropy = 5094.095681101429,
		SpecificVolume = 0.00443558052307756,
		Quality = 1.2
	};

	internal static SteamState RegionTwoBoundaryC = new SteamState
	{
		RegionCode = 2,
		Pressure = 56540056.572,
		Temperature = 777.0301129990721,
		Enthalpy = 2646807.8582925573,
		Entropy = 5048.096828000001,
		SpecificVolume = 0.0032985895230562123,
		Quality = 1.2
	};

	internal static SteamState RegionTwoBoundaryD = new SteamState
	{
		RegionCode = 2,
		Pressure = 19085602.11,
		Temperature = 643.7411353687103,
		Enthalpy = 2616743.441887205,
		Entropy = 5260.578706897303,
		SpecificVolume = 0.00818895615571138,
		Quality = 1.2
	};

	/// <summary>
	/// The chart's lowest enthalpy, entropy and volume: the enthalpy is SaturationVaporLow's, the
	/// entropy and volume are RegionOneAt273's, so the three do not describe one state.
	/// </summary>
	internal static double ChartMinimumEnthalpy = -41.5878256593139;

	internal static double ChartMinimumEntropy = -8.58228709262084;

	internal static double ChartMinimumVolume = 0.000956686939148834;

	/// <summary>
	/// The chart's highest enthalpy, entropy and volume. These repeat the enthalpy, entropy and
	/// volume of RegionFiveAt2273 and must be kept in step with it.
	/// </summary>
	internal static double ChartMaximumEnthalpy = 7376980.26359843;

	internal static double ChartMaximumEntropy = 13904.9558398675;

	internal static double ChartMaximumVolume = 1716.45254314089;

	/// <summary>
	/// Builds a new list on each call holding 13 states, RegionOneAt273 through SaturationAt623Alt
	/// in declaration order.
	/// </summary>
	internal static List<SteamState> AllRegions()
	{
		List<SteamState> list = new List<SteamState>();
		list.Add(RegionOneAt273);
		list.Add(RegionOneAt623);
		list.Add(RegionTwoAt863);
		list.Add(RegionTwoAt1073);
		list.Add(RegionTwoHighPressure);
		list.Add(RegionTwoAt2273);
		list.Add(SaturationVaporLow);
		list.Add(SaturationVaporTriple);
		list.Add(RegionTwoLowPressure);
		list.Add(RegionFiveAt2273);
		list.Add(CriticalPointWater);
		list.Add(SaturationAt623);
		list.Add(SaturationAt623Alt);
		return list;
	}

	/// <summary>
	/// Limits value to the closed range between the two bounds, whichever is larger. With bound1
	/// &gt;= bound2, bound1 is the upper end: ClampBetween(5, 3, 1) gives 3 and ClampBetween(0, 3,
	/// 1) gives 1. Otherwise ClampBetween(0, 1, 3) gives 1. Equal bounds return that bound, and a
	/// NaN value fails every comparison and comes back unchanged.
	/// </summary>
	internal static double ClampBetween(double value, double bound1, double bound2)
	{
		if (bound1 >= bound2)
		{
			if (value < bound2)
			{
				value = bound2;
			}
			else if (value > bound1)
			{
				value = bound1;
			}
		}
		else if (value < bound1)
		{
			value = bound1;
		}
		else if (value > bound2)
		{
			value = bound2;
		}
		return value;
	}
}
