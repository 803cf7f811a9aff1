/// <summary>
/// Turns a pair of known properties into a full SteamState. Each FindRegion method asks
/// RegionDetector for a region number and passes it, with both inputs, to the matching
/// CreateStateBy dispatcher. The dispatcher calls the region 1 to 5 class or, for any other number,
/// builds a region 0 placeholder that keeps the inputs and fills the rest with fixed values. For
/// every pair except pressure–temperature, the detector also returns a RegionKind. When that kind
/// is not None, StateInterpolator.ResolveRegion sets the final code, and a code of 0 swaps the
/// state for the placeholder. The saturation and quality helpers check range or clamp, then call
/// RegionFourProperties.
/// </summary>
internal static class SteamProperties
{
	/// <summary>
	/// The only finder with no RegionKind step: the dispatcher's state, placeholder included, is
	/// returned as is.
	/// </summary>
	internal static SteamState FindRegion(double first, double second)
	{
		int region = RegionDetector.ClassifyRegion(first, second);
		return CreateStateByPressureTemp(region, first, second);
	}

	/// <summary>
	/// Classified by ClassifyRegionByBoundaryA. The state is computed for that first region before
	/// the kind is checked, so a state whose code ResolveRegion changes to another nonzero value
	/// still holds that region's properties; only RegionCode changes.
	/// </summary>
	internal static SteamState FindRegionByPressureEnthalpy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByBoundaryA(first, second, out kind);
		SteamState state = CreateStateByPressureEnthalpy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		// The resolved code overwrites the one set by the region class.
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			// A resolved 0 drops the computed state and recomputes with region 0, which yields the
			// placeholder carrying pressure and enthalpy.
			return CreateStateByPressureEnthalpy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps as FindRegionByPressureEnthalpy, using ClassifyRegionByBoundaryB and the
	/// pressure–entropy dispatcher.
	/// </summary>
	internal static SteamState FindRegionByPressureEntropy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByBoundaryB(first, second, out kind);
		SteamState state = CreateStateByPressureEntropy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByPressureEntropy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByBoundaryC and the pressure–volume dispatcher.
	/// </summary>
	internal static SteamState FindRegionByPressureVolume(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByBoundaryC(first, second, out kind);
		SteamState state = CreateStateByPressureVolume(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByPressureVolume(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByLimitA and the temperature–enthalpy dispatcher.
	/// </summary>
	internal static SteamState FindRegionByTemperatureEnthalpy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByLimitA(first, second, out kind);
		SteamState state = CreateStateByTemperatureEnthalpy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByTemperatureEnthalpy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByLimitB and the temperature–entropy dispatcher.
	/// </summary>
	internal static SteamState FindRegionByTemperatureEntropy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByLimitB(first, second, out kind);
		SteamState state = CreateStateByTemperatureEntropy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByTemperatureEntropy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByLimitC and the temperature–volume dispatcher.
	/// </summary>
	internal static SteamState FindRegionByTemperatureVolume(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByLimitC(first, second, out kind);
		SteamState state = CreateStateByTemperatureVolume(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByTemperatureVolume(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByUpperA; here first is the specific volume.
	/// </summary>
	internal static SteamState FindRegionByVolumeEnthalpy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByUpperA(first, second, out kind);
		SteamState state = CreateStateByVolumeEnthalpy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByVolumeEnthalpy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByUpperB and the volume–entropy dispatcher.
	/// </summary>
	internal static SteamState FindRegionByVolumeEntropy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByUpperB(first, second, out kind);
		SteamState state = CreateStateByVolumeEntropy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByVolumeEntropy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// Same steps, using ClassifyRegionByUpperC; first is enthalpy, second entropy.
	/// </summary>
	internal static SteamState FindRegionByEnthalpyEntropy(double first, double second)
	{
		RegionKind kind;
		int region = RegionDetector.ClassifyRegionByUpperC(first, second, out kind);
		SteamState state = CreateStateByEnthalpyEntropy(region, first, second);
		if (kind == RegionKind.None)
		{
			return state;
		}
		state.RegionCode = StateInterpolator.ResolveRegion(state, kind);
		if (state.RegionCode == 0)
		{
			return CreateStateByEnthalpyEntropy(0, first, second);
		}
		return state;
	}

	/// <summary>
	/// These saturation and boundary helpers only forward the value to the SteamFormulas method of
	/// the same name.
	/// </summary>
	internal static double GetBoundaryPressureFromTemperature(double value)
	{
		return SteamFormulas.BoundaryPressureFromTemperature(value);
	}

	internal static double GetBoundaryTemperatureFromPressure(double value)
	{
		return SteamFormulas.BoundaryTemperatureFromPressure(value);
	}

	internal static double GetSaturationPressureFromTemperature(double value)
	{
		return SteamFormulas.SaturationPressureFromTemperature(value);
	}

	internal static double GetSaturationTemperatureFromPressure(double value)
	{
		return SteamFormulas.SaturationTemperatureFromPressure(value);
	}

	internal static double GetRegionOneThreeBoundaryEnthalpyFromEntropy(double value)
	{
		return SteamFormulas.RegionOneThreeBoundaryEnthalpyFromEntropy(value);
	}

	internal static double GetRegionOneSaturatedLiquidEnthalpyFromEntropy(double value)
	{
		return SteamFormulas.RegionOneSaturatedLiquidEnthalpyFromEntropy(value);
	}

	internal static double GetRegionTwoAbSaturatedVaporEnthalpyFromEntropy(double value)
	{
		return SteamFormulas.RegionTwoAbSaturatedVaporEnthalpyFromEntropy(value);
	}

	internal static double GetRegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(double value)
	{
		return SteamFormulas.RegionTwoCThreeBSaturatedVaporEnthalpyFromEntropy(value);
	}

	internal static double GetRegionThreeSaturatedLiquidEnthalpyFromEntropy(double value)
	{
		return SteamFormulas.RegionThreeSaturatedLiquidEnthalpyFromEntropy(value);
	}

	/// <summary>
	/// Any region other than 1 to 5, including 0 and negatives, gives a RegionCode 0 state. It
	/// keeps the inputs as Pressure and Temperature and uses Enthalpy -80000.0, Entropy -100.0 and
	/// SpecificVolume 0.0. Every dispatcher's placeholder uses these same fixed values, plus
	/// Temperature 258.15 or Pressure -1000000.0 where those are not inputs.
	/// </summary>
	internal static SteamState CreateStateByPressureTemp(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.ComputeStateFromPressureTemperature(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByPressureTemperature(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromPressure(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromPressureTemperature(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.ComputeState(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = first,
			Temperature = second,
			Enthalpy = -80000.0,
			Entropy = -100.0,
			SpecificVolume = 0.0
		};
	}

	/// <summary>
	/// The placeholder stores first in Pressure and second in Enthalpy, which confirms the argument
	/// order.
	/// </summary>
	internal static SteamState CreateStateByPressureEnthalpy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.EstimateStateFromPressureEnthalpy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByPressureEnthalpy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateByRegionPressure(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.TripleLineStateByEnthalpy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateAtPressureVariantA(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = first,
			Temperature = 258.15,
			Enthalpy = second,
			Entropy = -100.0,
			SpecificVolume = 0.0
		};
	}

	internal static SteamState CreateStateByPressureEntropy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.EstimateStateFromPressureEntropy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByPressureEntropy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateByRegionPressureEntropy(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.TripleLineStateByEntropy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateAtPressureVariantB(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = first,
			Temperature = 258.15,
			Enthalpy = -80000.0,
			Entropy = second,
			SpecificVolume = 0.0
		};
	}

	internal static SteamState CreateStateByPressureVolume(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.StateFromPressureVolume(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByPressureVolume(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromPressureVolume(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.TripleLineStateByVolume(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateAtPressureVariantC(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = first,
			Temperature = 258.15,
			Enthalpy = -80000.0,
			Entropy = -100.0,
			SpecificVolume = second
		};
	}

	/// <summary>
	/// Here first is a temperature: the placeholder stores it in Temperature and sets Pressure to
	/// -1000000.0.
	/// </summary>
	internal static SteamState CreateStateByTemperatureEnthalpy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.StateFromTemperatureEnthalpy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByTemperatureEnthalpy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromTemperatureEnthalpy(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromTemperatureEnthalpy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateAtTemperatureVariantA(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = -1000000.0,
			Temperature = first,
			Enthalpy = second,
			Entropy = -100.0,
			SpecificVolume = 0.0
		};
	}

	internal static SteamState CreateStateByTemperatureEntropy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.StateFromTemperatureEntropy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByTemperatureEntropy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromTemperatureEntropy(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromTemperatureEntropy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateAtTemperatureVariantB(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = -1000000.0,
			Temperature = first,
			Enthalpy = -80000.0,
			Entropy = second,
			SpecificVolume = 0.0
		};
	}

	internal static SteamState CreateStateByTemperatureVolume(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.StateFromTemperatureVolume(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateByTemperatureVolume(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromTemperatureVolume(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromTemperatureVolume(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateAtTemperatureVariantC(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = -1000000.0,
			Temperature = first,
			Enthalpy = -80000.0,
			Entropy = -100.0,
			SpecificVolume = second
		};
	}

	/// <summary>
	/// The placeholder shows first is the specific volume and second the enthalpy; both Pressure
	/// and Temperature are fixed.
	/// </summary>
	internal static SteamState CreateStateByVolumeEnthalpy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.StateFromVolumeEnthalpy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateFromVolumeEnthalpy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromVolumeEnthalpy(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromVolumeEnthalpy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateBoundedVariantA(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = -1000000.0,
			Temperature = 258.15,
			Enthalpy = second,
			Entropy = -100.0,
			SpecificVolume = first
		};
	}

	internal static SteamState CreateStateByVolumeEntropy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.StateFromVolumeEntropy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateFromVolumeEntropy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateFromVolumeEntropy(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromVolumeEntropy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateBoundedVariantB(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = -1000000.0,
			Temperature = 258.15,
			Enthalpy = -80000.0,
			Entropy = second,
			SpecificVolume = first
		};
	}

	internal static SteamState CreateStateByEnthalpyEntropy(int region, double first, double second)
	{
		if (region == 1)
		{
			return RegionOneProperties.EstimateStateFromEnthalpyEntropy(first, second);
		}
		if (region == 2)
		{
			return RegionTwoProperties.StateFromEnthalpyEntropy(first, second);
		}
		if (region == 3)
		{
			return RegionThreeProperties.StateByRegionEntropy(first, second);
		}
		if (region == 4)
		{
			return RegionFourProperties.StateFromEnthalpyEntropy(first, second);
		}
		if (region == 5)
		{
			return RegionFiveProperties.StateBoundedVariantC(first, second);
		}
		return new SteamState
		{
			RegionCode = 0,
			Pressure = -1000000.0,
			Temperature = 258.15,
			Enthalpy = first,
			Entropy = second,
			SpecificVolume = 0.0
		};
	}

	/// <summary>
	/// Only a pair for which IsInBackwardRange returns 4 reaches SaturatedStateByPressureQuality.
	/// Any other result gives a bare new SteamState(), with no field set here.
	/// </summary>
	internal static SteamState CreateSaturationPoint(double first, double second)
	{
		if (RegionDetector.IsInBackwardRange(first, second) != 4)
		{
			return new SteamState();
		}
		return RegionFourProperties.SaturatedStateByPressureQuality(first, second);
	}

	/// <summary>
	/// Same gate using IsInSteamRange, then SaturatedStateByTemperatureQuality.
	/// </summary>
	internal static SteamState CreateSaturationPointAlt(double first, double second)
	{
		if (RegionDetector.IsInSteamRange(first, second) != 4)
		{
			return new SteamState();
		}
		return RegionFourProperties.SaturatedStateByTemperatureQuality(first, second);
	}

	/// <summary>
	/// Clamps quality into 0 to 1 before the call: -0.2 becomes 0.0, 1.3 becomes 1.0, 0.4 is
	/// unchanged. A NaN fails both tests and is passed on as is, and second is not checked here.
	/// </summary>
	internal static SteamState CreateMixtureByQuality(double quality, double second)
	{
		if (quality < 0.0)
		{
			quality = 0.0;
		}
		else if (quality > 1.0)
		{
			quality = 1.0;
		}
		return RegionFourProperties.SaturatedStateByQualityEnthalpy(quality, second);
	}

	/// <summary>
	/// Same clamp as CreateMixtureByQuality, followed by the entropy variant.
	/// </summary>
	internal static SteamState CreateMixtureByQualityAlt(double quality, double second)
	{
		if (quality < 0.0)
		{
			quality = 0.0;
		}
		else if (quality > 1.0)
		{
			quality = 1.0;
		}
		return RegionFourProperties.SaturatedStateByQualityEntropy(quality, second);
	}

	/// <summary>
	/// Same clamp, followed by the volume variant.
	/// </summary>
	internal static SteamState CreateMixtureByQualityB(double quality, double second)
	{
		if (quality < 0.0)
		{
			quality = 0.0;
		}
		else if (quality > 1.0)
		{
			quality = 1.0;
		}
		return RegionFourProperties.SaturatedStateByQualityVolume(quality, second);
	}
}
