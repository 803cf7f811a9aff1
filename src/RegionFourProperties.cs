using System;

/// <summary>
/// The two-phase region 4: the saturation line and the wet-steam mixtures under it. Every state is
/// built from the two saturated ends at one pressure and temperature, and a mixture of quality x
/// takes value = liquid + x * (vapour - liquid) for enthalpy, entropy and volume, with RegionCode
/// 4, Quality x, and the pressure and temperature of the saturated liquid. Up to 1.65292e+07 Pa
/// (623.15 K) the liquid end comes from the region-1 Gibbs equation and the vapour end from the
/// region-2 one, both at the saturation pressure and temperature. Above it both ends come from the
/// region-3 backward equations at the saturated entropies that SteamFormulas solves for, and the
/// vapour end keeps the liquid's temperature, as the region-3 saturation tables do.
/// </summary>
internal static class RegionFourProperties
{
	/// <summary>
	/// The ends of the scan sections in SolveTemperature: the triple line, the saturated liquid's
	/// volume minimum, the saturated vapour's enthalpy maximum and the critical point.
	/// </summary>
	private static readonly double[] ScanTemperatures = new double[] { 273.15, SteamConstants.BoundaryB23Low.Temperature, SteamConstants.RegionThreeHighDensity.Temperature, 647.096 };

	/// <summary>
	/// The saturated state of quality x at the given pressure. A quality outside 0..1 extrapolates
	/// along the same line.
	/// </summary>
	internal static SteamState SaturatedStateByPressureQuality(double pressure, double quality)
	{
		SteamState liquid;
		SteamState vapour;
		if (pressure <= 1.65292e+07)
		{
			double temperature = SteamFormulas.SaturationTemperatureFromPressure(pressure);
			liquid = RegionOneProperties.ComputeStateFromPressureTemperature(pressure, temperature);
			vapour = RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
		}
		else
		{
			liquid = RegionThreeProperties.StateByRegionPressureEntropy(pressure, SteamFormulas.SolveRegionThreeLowerBound(pressure));
			vapour = RegionThreeProperties.StateByRegionPressureEntropy(pressure, SteamFormulas.SolveRegionThreeUpperBound(pressure));
		}
		return Mix(liquid, vapour, quality);
	}

	/// <summary>
	/// The saturated state of quality x at the given temperature. Up to 623.15 K both ends are
	/// evaluated at this temperature and its saturation pressure; above it the state is the one at
	/// the saturation pressure, whose temperature comes from the region-3 liquid end.
	/// </summary>
	internal static SteamState SaturatedStateByTemperatureQuality(double temperature, double quality)
	{
		double pressure = SteamFormulas.SaturationPressureFromTemperature(temperature);
		if (temperature > 623.15)
		{
			return SaturatedStateByPressureQuality(pressure, quality);
		}
		SteamState liquid = RegionOneProperties.ComputeStateFromPressureTemperature(pressure, temperature);
		SteamState vapour = RegionTwoProperties.StateByPressureTemperature(pressure, temperature);
		return Mix(liquid, vapour, quality);
	}

	/// <summary>
	/// The state of quality x with the given enthalpy. Where the quality line reaches that enthalpy
	/// twice, the lower-temperature crossing is returned.
	/// </summary>
	internal static SteamState SaturatedStateByQualityEnthalpy(double quality, double enthalpy)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(EnthalpyResidualByTemperature), quality, enthalpy, 273.15, 647.096);
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// The saturated vapour's enthalpy rises up to its maximum at 508.44292279119 K and falls
	/// beyond it, so one enthalpy meets the line twice. This variant searches the rising part only.
	/// </summary>
	internal static SteamState SaturatedStateByQualityEnthalpyLow(double quality, double enthalpy)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(EnthalpyResidualByTemperature), quality, enthalpy, 273.15, SteamConstants.RegionThreeHighDensity.Temperature);
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// The falling part beyond the enthalpy maximum, up to the critical point.
	/// </summary>
	internal static SteamState SaturatedStateByQualityEnthalpyHigh(double quality, double enthalpy)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(EnthalpyResidualByTemperature), quality, enthalpy, SteamConstants.RegionThreeHighDensity.Temperature, 647.096);
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// Where the quality line reaches the entropy twice, the lower-temperature crossing is returned.
	/// </summary>
	internal static SteamState SaturatedStateByQualityEntropy(double quality, double entropy)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(EntropyResidualByTemperature), quality, entropy, 273.15, 647.096);
		state.Entropy = entropy;
		return state;
	}

	/// <summary>
	/// Where the quality line reaches the volume twice, the lower-temperature crossing is returned.
	/// </summary>
	internal static SteamState SaturatedStateByQualityVolume(double quality, double volume)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(VolumeResidualByTemperature), quality, volume, 273.15, 647.096);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// The saturated liquid's volume falls to its minimum at 277.135047 K and rises beyond it. This
	/// variant searches below the minimum, the Upper one above it.
	/// </summary>
	internal static SteamState SaturatedStateByQualityVolumeLower(double quality, double volume)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(VolumeResidualByTemperature), quality, volume, 273.15, SteamConstants.BoundaryB23Low.Temperature);
		state.SpecificVolume = volume;
		return state;
	}

	internal static SteamState SaturatedStateByQualityVolumeUpper(double quality, double volume)
	{
		SteamState state = SaturatedStateOnLine(new Func<double, double, double, double>(VolumeResidualByTemperature), quality, volume, SteamConstants.BoundaryB23Low.Temperature, 647.096);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// The wet state at this pressure with this enthalpy; SteamSegments asks for it on the 611.213 Pa
	/// line, the dispatcher at any pressure. The quality follows from the lever rule and is not
	/// limited to 0..1, so StateInterpolator.ResolveRegion can tell a point just outside the
	/// saturation line by it.
	/// </summary>
	internal static SteamState TripleLineStateByEnthalpy(double pressure, double enthalpy)
	{
		SteamState liquid = SaturatedStateByPressureQuality(pressure, 0.0);
		SteamState vapour = SaturatedStateByPressureQuality(pressure, 1.0);
		SteamState state = Mix(liquid, vapour, (enthalpy - liquid.Enthalpy) / (vapour.Enthalpy - liquid.Enthalpy));
		state.Enthalpy = enthalpy;
		return state;
	}

	internal static SteamState TripleLineStateByEntropy(double pressure, double entropy)
	{
		SteamState liquid = SaturatedStateByPressureQuality(pressure, 0.0);
		SteamState vapour = SaturatedStateByPressureQuality(pressure, 1.0);
		SteamState state = Mix(liquid, vapour, (entropy - liquid.Entropy) / (vapour.Entropy - liquid.Entropy));
		state.Entropy = entropy;
		return state;
	}

	internal static SteamState TripleLineStateByVolume(double pressure, double volume)
	{
		SteamState liquid = SaturatedStateByPressureQuality(pressure, 0.0);
		SteamState vapour = SaturatedStateByPressureQuality(pressure, 1.0);
		SteamState state = Mix(liquid, vapour, (volume - liquid.SpecificVolume) / (vapour.SpecificVolume - liquid.SpecificVolume));
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// Pressure and temperature are tied together on the saturation line, so they leave the quality
	/// open and fix no state in region 4. The dispatcher never reaches this: ClassifyRegion and the
	/// pressure and temperature isolines never report region 4.
	/// </summary>
	internal static SteamState StateFromPressureTemperature(double pressure, double temperature)
	{
		ErrorThrower.ThrowUnknownKind(RegionStep.Region4_set_pT);
		return null;
	}

	internal static SteamState StateFromTemperatureEnthalpy(double temperature, double enthalpy)
	{
		SteamState liquid = SaturatedStateByTemperatureQuality(temperature, 0.0);
		SteamState vapour = SaturatedStateByTemperatureQuality(temperature, 1.0);
		SteamState state = Mix(liquid, vapour, (enthalpy - liquid.Enthalpy) / (vapour.Enthalpy - liquid.Enthalpy));
		state.Enthalpy = enthalpy;
		return state;
	}

	internal static SteamState StateFromTemperatureEntropy(double temperature, double entropy)
	{
		SteamState liquid = SaturatedStateByTemperatureQuality(temperature, 0.0);
		SteamState vapour = SaturatedStateByTemperatureQuality(temperature, 1.0);
		SteamState state = Mix(liquid, vapour, (entropy - liquid.Entropy) / (vapour.Entropy - liquid.Entropy));
		state.Entropy = entropy;
		return state;
	}

	internal static SteamState StateFromTemperatureVolume(double temperature, double volume)
	{
		SteamState liquid = SaturatedStateByTemperatureQuality(temperature, 0.0);
		SteamState vapour = SaturatedStateByTemperatureQuality(temperature, 1.0);
		SteamState state = Mix(liquid, vapour, (volume - liquid.SpecificVolume) / (vapour.SpecificVolume - liquid.SpecificVolume));
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// The wet state is found by walking the line of constant enthalpy through the two-phase region,
	/// from where it enters at the triple line or the saturated vapour line to where it leaves at the
	/// other saturation line or the critical temperature, to the temperature at which the lever-rule
	/// volume equals the input.
	/// </summary>
	internal static SteamState StateFromVolumeEnthalpy(double volume, double enthalpy)
	{
		Func<double, double, double, double> residual = new Func<double, double, double, double>(EnthalpyResidualByTemperature);
		double lower = 273.15;
		if (enthalpy > SaturatedStateByTemperatureQuality(273.15, 1.0).Enthalpy)
		{
			lower = SolveTemperature(residual, 1.0, enthalpy, 273.15, SteamConstants.RegionThreeHighDensity.Temperature);
		}
		double upper = 647.096;
		if (enthalpy < SaturatedStateByTemperatureQuality(647.096, 0.0).Enthalpy)
		{
			upper = SolveTemperature(residual, 0.0, enthalpy, 273.15, 647.096);
		}
		else if (enthalpy > SaturatedStateByTemperatureQuality(647.096, 1.0).Enthalpy)
		{
			upper = SolveTemperature(residual, 1.0, enthalpy, SteamConstants.RegionThreeHighDensity.Temperature, 647.096);
		}
		double temperature = SolveAlongLine(new Func<double, double, double, double>(VolumeResidualAtEnthalpy), enthalpy, volume, lower, upper);
		SteamState state = StateFromTemperatureEnthalpy(temperature, enthalpy);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// The same walk along the line of constant entropy, which always starts at the triple line.
	/// </summary>
	internal static SteamState StateFromVolumeEntropy(double volume, double entropy)
	{
		double temperature = SolveAlongLine(new Func<double, double, double, double>(VolumeResidualAtEntropy), entropy, volume, 273.15, IsentropeEnd(entropy));
		SteamState state = StateFromTemperatureEntropy(temperature, entropy);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// Along a line of constant entropy in the two-phase region the enthalpy rises with the
	/// temperature, so the walk has one root.
	/// </summary>
	internal static SteamState StateFromEnthalpyEntropy(double enthalpy, double entropy)
	{
		double temperature = SolveAlongLine(new Func<double, double, double, double>(EnthalpyResidualAtEntropy), entropy, enthalpy, 273.15, IsentropeEnd(entropy));
		SteamState state = StateFromTemperatureEntropy(temperature, entropy);
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// The lever rule between the two saturated ends. The pressure and temperature are the liquid's.
	/// </summary>
	private static SteamState Mix(SteamState liquid, SteamState vapour, double quality)
	{
		SteamState state = new SteamState();
		state.RegionCode = 4;
		state.Pressure = liquid.Pressure;
		state.Temperature = liquid.Temperature;
		state.Enthalpy = liquid.Enthalpy + quality * (vapour.Enthalpy - liquid.Enthalpy);
		state.Entropy = liquid.Entropy + quality * (vapour.Entropy - liquid.Entropy);
		state.SpecificVolume = liquid.SpecificVolume + quality * (vapour.SpecificVolume - liquid.SpecificVolume);
		state.Density = 1d / state.SpecificVolume;
		state.Quality = quality;
		return state;
	}

	/// <summary>
	/// The residuals take the solved-for temperature first, as NumericSolver expects (unknown, fixed
	/// variable, target).
	/// </summary>
	private static double EnthalpyResidualByTemperature(double temperature, double quality, double enthalpy)
	{
		return SaturatedStateByTemperatureQuality(temperature, quality).Enthalpy - enthalpy;
	}

	private static double EntropyResidualByTemperature(double temperature, double quality, double entropy)
	{
		return SaturatedStateByTemperatureQuality(temperature, quality).Entropy - entropy;
	}

	private static double VolumeResidualByTemperature(double temperature, double quality, double volume)
	{
		return SaturatedStateByTemperatureQuality(temperature, quality).SpecificVolume - volume;
	}

	/// <summary>
	/// The lever-rule volume or enthalpy at this temperature of the wet state that has the fixed
	/// enthalpy or entropy, minus the target.
	/// </summary>
	private static double VolumeResidualAtEnthalpy(double temperature, double enthalpy, double volume)
	{
		return StateFromTemperatureEnthalpy(temperature, enthalpy).SpecificVolume - volume;
	}

	private static double VolumeResidualAtEntropy(double temperature, double entropy, double volume)
	{
		return StateFromTemperatureEntropy(temperature, entropy).SpecificVolume - volume;
	}

	private static double EnthalpyResidualAtEntropy(double temperature, double entropy, double enthalpy)
	{
		return StateFromTemperatureEntropy(temperature, entropy).Enthalpy - enthalpy;
	}

	/// <summary>
	/// The temperature at which the line of constant entropy leaves the two-phase region: on the
	/// saturated liquid line below the critical entropy, on the saturated vapour line above it, and
	/// at the critical temperature between the two lines' ends.
	/// </summary>
	private static double IsentropeEnd(double entropy)
	{
		Func<double, double, double, double> residual = new Func<double, double, double, double>(EntropyResidualByTemperature);
		if (entropy < SaturatedStateByTemperatureQuality(647.096, 0.0).Entropy)
		{
			return SolveTemperature(residual, 0.0, entropy, 273.15, 647.096);
		}
		if (entropy > SaturatedStateByTemperatureQuality(647.096, 1.0).Entropy)
		{
			return SolveTemperature(residual, 1.0, entropy, 273.15, 647.096);
		}
		return 647.096;
	}

	/// <summary>
	/// Solves for the temperature of the state of this quality whose property meets the target,
	/// between lower and upper, and returns that saturated state.
	/// </summary>
	private static SteamState SaturatedStateOnLine(Func<double, double, double, double> residual, double quality, double target, double lower, double upper)
	{
		double temperature = SolveTemperature(residual, quality, target, lower, upper);
		return SaturatedStateByTemperatureQuality(temperature, quality);
	}

	/// <summary>
	/// The range is walked upwards in steps, 32 between each pair of the temperatures in
	/// ScanTemperatures, and the first step across which the residual changes sign is handed to
	/// NumericSolver. Where a property meets the target twice, the lower-temperature root is
	/// therefore the one found; the liquid volume's minimum and the vapour enthalpy's maximum fall on
	/// step ends, so the two roots around them are told apart. If no step brackets a root, the whole
	/// range goes to NumericSolver, which then reports the failure through ErrorThrower.
	/// </summary>
	private static double SolveTemperature(Func<double, double, double, double> residual, double fixedValue, double target, double lower, double upper)
	{
		double previous = lower;
		double previousResidual = residual(previous, fixedValue, target);
		for (int k = 1; k < ScanTemperatures.Length; k++)
		{
			double start = Math.Max(lower, ScanTemperatures[k - 1]);
			double end = Math.Min(upper, ScanTemperatures[k]);
			if (end <= start)
			{
				continue;
			}
			for (int i = 1; i <= 32; i++)
			{
				double current = (i == 32) ? end : start + i * (end - start) / 32;
				double currentResidual = residual(current, fixedValue, target);
				if ((previousResidual <= 0 && currentResidual >= 0) || (previousResidual >= 0 && currentResidual <= 0))
				{
					return NumericSolver.Solve(residual, fixedValue, target, previous, current, 1e-18);
				}
				previous = current;
				previousResidual = currentResidual;
			}
		}
		return NumericSolver.Solve(residual, fixedValue, target, lower, upper, 1e-18);
	}

	/// <summary>
	/// The walks along a line of constant enthalpy or entropy have one root between the two ends
	/// where the line crosses the saturation lines. A state on one of those saturation lines meets
	/// its end only to rounding, which may leave both ends' residuals with one sign; that end's
	/// temperature is then the answer.
	/// </summary>
	private static double SolveAlongLine(Func<double, double, double, double> residual, double fixedValue, double target, double lower, double upper)
	{
		double lowerResidual = residual(lower, fixedValue, target);
		double upperResidual = residual(upper, fixedValue, target);
		if ((lowerResidual < 0 && upperResidual < 0) || (lowerResidual > 0 && upperResidual > 0))
		{
			return (Math.Abs(lowerResidual) < Math.Abs(upperResidual)) ? lower : upper;
		}
		return NumericSolver.Solve(residual, fixedValue, target, lower, upper, 1e-18);
	}
}
