/*
 * Computes water properties for one region from a dimensionless Gibbs energy in pi = p/1.653e7 and
 * tau = 1386/T. ComputeStateFromPressureTemperature is the single forward evaluation. Every entry
 * point turns its given pair into a pressure and temperature, calls it, and then mostly writes its
 * inputs back onto the result. Pairs other than pressure and temperature start from clamped
 * polynomial backward estimates. These are refined through NumericSolver with residual functions,
 * or with a local two-variable Newton iteration. The derivative methods at the end read pi, tau
 * and the first derivatives stored on a state, so they need a state from the forward evaluation.
 */
using System;

internal static class RegionOneProperties
{
	/// <summary>
	/// Index i of this array, GibbsPiExponents and GibbsTauExponents together describes one term
	/// n_i · (7.1 - pi)^I_i · (tau - 1.222)^J_i, so all three must stay 34 long and in the same
	/// order. ComputeStateFromPressureTemperature also hard-codes each term's powers by index in
	/// its switch, so reordering terms here gives wrong sums without any error.
	/// </summary>
	private static readonly double[] GibbsCoefficients = new double[] { 0.14632971213167, -0.84548187169114, -3.756360367204, 3.3855169168385, -0.95791963387872, 0.15772038513228, -0.016616417199501, 0.00081214629983568, 0.00028319080123804, -0.00060706301565874, -0.018990068218419, -0.032529748770505, -0.021841717175414, -5.283835796993e-05, -0.00047184321073267, -0.00030001780793026, 4.7661393906987e-05, -4.4141845330846e-06, -7.2694996297594e-16, -3.1679644845054e-05, -2.8270797985312e-06, -8.5205128120103e-10, -2.2425281908e-06, -6.5171222895601e-07, -1.4341729937924e-13, -4.0516996860117e-07, -1.2734301741641e-09, -1.7424871230634e-10, -6.8762131295531e-19, 1.4478307828521e-20, 2.6335781662795e-23, -1.1947622640071e-23, 1.8228094581404e-24, -9.3537087292458e-26 };
	private static readonly double[] GibbsTauExponents = new double[] { -2d, -1d, 0d, 1d, 2d, 3d, 4d, 5d, -9d, -7d, -1d, 0d, 1d, 3d, -3d, 0d, 1d, 3d, 17d, -4d, 0d, 6d, -5d, -2d, 10d, -8d, -11d, -6d, -29d, -31d, -38d, -39d, -40d, -41d };
	private static readonly double[] GibbsPiExponents = new double[] { 0d, 0d, 0d, 0d, 0d, 0d, 0d, 0d, 1d, 1d, 1d, 1d, 1d, 1d, 2d, 2d, 2d, 2d, 2d, 3d, 3d, 3d, 4d, 4d, 4d, 5d, 8d, 8d, 21d, 23d, 29d, 30d, 31d, 32d };
	/// <summary>
	/// Twenty coefficients for BackwardTemperatureFromPressureEnthalpy. The matching powers of pi
	/// and eta exist only as the index cases of that method's switch, so entries can't be added,
	/// removed or reordered here alone.
	/// </summary>
	private static readonly double[] TemperatureFromPressureEnthalpyCoefficients = new double[] { -238.72489924521, 404.21188637945, 113.49746881718, -5.8457616048039, -0.0001528548241314, -1.0866707695377e-06, -13.391744872602, 43.211039183559, -54.010067170506, 30.535892203916, -6.5964749423638, 0.0093965400878363, 1.157364750534e-07, -2.5858641282073e-05, -4.0644363084799e-09, 6.6456186191635e-08, 8.0670734103027e-11, -9.3477771213947e-13, 5.8265442020601e-15, -1.5020185953503e-17 };
	/// <summary>
	/// Same pairing for BackwardTemperatureFromPressureEntropy: twenty coefficients whose powers of
	/// pi and sigma are fixed by index in its switch.
	/// </summary>
	private static readonly double[] TemperatureFromPressureEntropyCoefficients = new double[] { 174.78268058307, 34.806930892873, 6.5292584978455, 0.33039981775489, -1.9281382923196e-07, -2.4909197244573e-23, -0.26107636489332, 0.22592965981586, -0.064256463395226, 0.0078876289270526, 3.5672110607366e-10, 1.7332496994895e-24, 0.00056608900654837, -0.00032635483139717, 4.4778286690632e-05, -5.1322156908507e-10, -4.2522657042207e-26, 2.6400441360689e-13, 7.8124600459723e-29, -3.0732199903668e-31 };
	/// <summary>
	/// Nineteen coefficients for BackwardPressureFromEnthalpyEntropy, again tied by index to the
	/// powers chosen in its switch.
	/// </summary>
	private static double[] PressureFromEnthalpyEntropyCoefficients = new double[] { -0.691997014660582, -18.361254878756, -9.28332409297335, 65.9639569909906, -16.2060388912024, 450.620017338667, 854.68067822417, 6075.23214001162, 32.6487682621856, -26.9408844582931, -319.9478483343, -928.35430704332, 30.3634537455249, -65.0540422444146, -4309.9131651613, -747.512324096068, 730.000345529245, 1142.84032569021, -436.407041874559 };

	/// <summary>
	/// The backward estimate gives a starting temperature, and the solver looks for the enthalpy
	/// match within 0.1 on either side of it. The final forward evaluation then fills every
	/// property. Pressure and enthalpy are written back so the caller gets its inputs exactly,
	/// while the stored derivatives belong to the solved temperature.
	/// </summary>
	internal static SteamState StateFromPressureEnthalpy(double pressure, double enthalpy)
	{
		SteamState state = EstimateStateFromPressureEnthalpy(pressure, enthalpy);
		double temperature = SolveTemperatureForEnthalpy(pressure, enthalpy, state.Temperature);
		state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Pressure = pressure;
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// Same three steps as StateFromPressureEnthalpy with entropy in place of enthalpy; the search
	/// window is again only 0.1 on each side of the backward estimate.
	/// </summary>
	internal static SteamState StateFromPressureEntropy(double pressure, double entropy)
	{
		SteamState state = EstimateStateFromPressureEntropy(pressure, entropy);
		double temperature = SolveTemperatureForEntropy(pressure, entropy, state.Temperature);
		state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Pressure = pressure;
		state.Entropy = entropy;
		return state;
	}

	/// <summary>
	/// No backward estimate is used: the temperature search spans a fixed range whose top depends
	/// on pressure (see SolveTemperatureForVolume). Only the volume is written back; pressure keeps
	/// the value set by the forward evaluation.
	/// </summary>
	internal static SteamState StateFromPressureVolume(double pressure, double volume)
	{
		double temperature = SolveTemperatureForVolume(pressure, volume);
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// Pressure is searched from the saturation pressure at this temperature upward, then the
	/// forward state at that pressure gets the input enthalpy written back.
	/// </summary>
	internal static SteamState StateFromTemperatureEnthalpy(double temperature, double enthalpy)
	{
		double pressure = SolvePressureForEnthalpy(temperature, enthalpy);
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// The three temperature–entropy entry points differ only in the pressure interval. This one
	/// spans saturation pressure to 1e8, the bounded one stops at 1.893844999e7, and the
	/// high-pressure one starts there.
	/// </summary>
	internal static SteamState StateFromTemperatureEntropy(double temperature, double entropy)
	{
		double pressure = SolvePressureForEntropy(temperature, entropy);
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		return state;
	}

	internal static SteamState StateFromTemperatureEntropyBounded(double temperature, double entropy)
	{
		double pressure = SolvePressureForEntropyLow(temperature, entropy);
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		return state;
	}

	internal static SteamState StateFromTemperatureEntropyHighPressure(double temperature, double entropy)
	{
		double pressure = SolvePressureForEntropyHigh(temperature, entropy);
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		return state;
	}

	/// <summary>
	/// Same pattern with specific volume: pressure is searched from the saturation pressure at this
	/// temperature up to 1e8.
	/// </summary>
	internal static SteamState StateFromTemperatureVolume(double temperature, double volume)
	{
		double pressure = SolvePressureForVolume(temperature, volume);
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// The backward pressure estimate and the temperature derived from it seed
	/// NewtonFromEnthalpyEntropy. The state it returns, converged or best seen, gets both inputs
	/// written back, so its enthalpy and entropy may differ from what its pressure and temperature
	/// give.
	/// </summary>
	internal static SteamState StateFromEnthalpyEntropy(double enthalpy, double entropy)
	{
		SteamState state = EstimateStateFromEnthalpyEntropy(enthalpy, entropy);
		state = NewtonFromEnthalpyEntropy(enthalpy, entropy, state.Pressure, state.Temperature);
		state.Enthalpy = enthalpy;
		state.Entropy = entropy;
		return state;
	}

	/// <summary>
	/// Three stages: a one-dimensional pressure search whose residual uses the cheaper estimated
	/// state, then a temperature taken from the backward estimate at that pressure, then a joint
	/// refinement of both before the final forward evaluation.
	/// </summary>
	internal static SteamState StateFromVolumeEnthalpy(double volume, double enthalpy)
	{
		double pressure = SolvePressureForVolumeEnthalpy(volume, enthalpy);
		double temperature = EstimateStateFromPressureEnthalpy(pressure, enthalpy).Temperature;
		RefineFromVolumeEnthalpy(volume, enthalpy, ref pressure, ref temperature);
		// Pressure is clamped to 611.213..1e8 and temperature to 273.15..2273.15 after the
		// refinement. If a clamp applies, the forward state no longer matches the given volume and
		// enthalpy, yet both are still written back.
		if (pressure < 611.213)
		{
			pressure = 611.213;
		}
		else if (pressure > 1e+08)
		{
			pressure = 1e+08;
		}
		if (temperature < 273.15)
		{
			temperature = 273.15;
		}
		else if (temperature > 2273.15)
		{
			temperature = 2273.15;
		}
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Enthalpy = enthalpy;
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// Mirrors StateFromVolumeEnthalpy with entropy, including the clamps; the joint refinement
	/// passes 1e-4 beside entropy where the enthalpy version passes 1e-3.
	/// </summary>
	internal static SteamState StateFromVolumeEntropy(double volume, double entropy)
	{
		double pressure = SolvePressureForVolumeEntropy(volume, entropy);
		double temperature = EstimateStateFromPressureEntropy(pressure, entropy).Temperature;
		RefineFromVolumeEntropy(volume, entropy, ref pressure, ref temperature);
		if (pressure < 611.213)
		{
			pressure = 611.213;
		}
		else if (pressure > 1e+08)
		{
			pressure = 1e+08;
		}
		if (temperature < 273.15)
		{
			temperature = 273.15;
		}
		else if (temperature > 2273.15)
		{
			temperature = 2273.15;
		}
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		state.SpecificVolume = volume;
		return state;
	}

	/// <summary>
	/// Each residual runs a full forward evaluation at the trial value and returns computed minus
	/// target, so a root is where the forward property equals the target. The first parameter is
	/// the one the caller's search varies; the other two are held fixed.
	/// </summary>
	private static double EnthalpyResidualByTemperature(double temperature, double pressure, double enthalpy)
	{
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		return state.Enthalpy - enthalpy;
	}

	private static double EntropyResidualByTemperature(double temperature, double pressure, double entropy)
	{
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		return state.Entropy - entropy;
	}

	private static double VolumeResidualByTemperature(double temperature, double pressure, double volume)
	{
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		return state.SpecificVolume - volume;
	}

	/// <summary>
	/// The ByPressure residuals swap roles: pressure is the varied first argument and temperature
	/// is held fixed.
	/// </summary>
	private static double EnthalpyResidualByPressure(double pressure, double temperature, double enthalpy)
	{
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		return state.Enthalpy - enthalpy;
	}

	private static double EntropyResidualByPressure(double pressure, double temperature, double entropy)
	{
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		return state.Entropy - entropy;
	}

	private static double VolumeResidualByPressure(double pressure, double temperature, double volume)
	{
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		return state.SpecificVolume - volume;
	}

	/// <summary>
	/// Unlike the residuals above, this evaluates at the backward-estimated temperature for the
	/// trial pressure, so its root matches volume only through the backward equation. The joint
	/// refinement in StateFromVolumeEnthalpy then works on both variables starting from there.
	/// </summary>
	private static double EstimatedVolumeResidualByPressureEnthalpy(double pressure, double enthalpy, double volume)
	{
		SteamState state = EstimateStateFromPressureEnthalpy(pressure, enthalpy);
		return state.SpecificVolume - volume;
	}

	private static double EstimatedVolumeResidualByPressureEntropy(double pressure, double entropy, double volume)
	{
		SteamState state = EstimateStateFromPressureEntropy(pressure, entropy);
		return state.SpecificVolume - volume;
	}

	/// <summary>
	/// Property selectors passed as delegates to the two-variable NumericSolver overload alongside
	/// the target values.
	/// </summary>
	private static double GetSpecificVolume(SteamState state)
	{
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
	/// The interval is only guess ± 0.1, so the accuracy of the backward estimate decides whether
	/// the enthalpy match lies inside it.
	/// </summary>
	private static double SolveTemperatureForEnthalpy(double pressure, double enthalpy, double guess)
	{
		double step = 0.1;
		double lower = guess - step;
		double upper = guess + step;
		return NumericSolver.Solve(new Func<double, double, double, double>(EnthalpyResidualByTemperature), pressure, enthalpy, lower, upper, 1e-18);
	}

	private static double SolveTemperatureForEntropy(double pressure, double entropy, double guess)
	{
		double step = 0.1;
		double lower = guess - step;
		double upper = guess + step;
		return NumericSolver.Solve(new Func<double, double, double, double>(EntropyResidualByTemperature), pressure, entropy, lower, upper, 1e-18);
	}

	private static double SolveTemperatureForVolume(double pressure, double volume)
	{
		double lower = 273.15;
		double upper = 623.15;
		// The temperature search starts at 273.15. Below a pressure of 1.65292e7 the upper end is
		// the saturation temperature at that pressure; otherwise it is a fixed 623.15.
		if (pressure < 1.65292e+07)
		{
			upper = SteamFormulas.SaturationTemperatureFromPressure(pressure);
		}
		return NumericSolver.Solve(new Func<double, double, double, double>(VolumeResidualByTemperature), pressure, volume, lower, upper, 1e-18);
	}

	private static double SolvePressureForEnthalpy(double temperature, double enthalpy)
	{
		double lower = SteamFormulas.SaturationPressureFromTemperature(temperature);
		double upper = 1e+08;
		// The lower end is the saturation pressure at the given temperature; for enthalpy at or
		// below 18982.7657413145 the upper end drops from 1e8 to 1.893844999e7.
		if (enthalpy <= 18982.7657413145)
		{
			upper = 1.893844999e+07;
		}
		return NumericSolver.Solve(new Func<double, double, double, double>(EnthalpyResidualByPressure), temperature, enthalpy, lower, upper, 1e-18);
	}

	private static double SolvePressureForEntropy(double temperature, double entropy)
	{
		double lower = SteamFormulas.SaturationPressureFromTemperature(temperature);
		double upper = 1e+08;
		return NumericSolver.Solve(new Func<double, double, double, double>(EntropyResidualByPressure), temperature, entropy, lower, upper, 1e-18);
	}

	private static double SolvePressureForEntropyLow(double temperature, double entropy)
	{
		double lower = SteamFormulas.SaturationPressureFromTemperature(temperature);
		double upper = 1.893844999e+07;
		return NumericSolver.Solve(new Func<double, double, double, double>(EntropyResidualByPressure), temperature, entropy, lower, upper, 1e-18);
	}

	private static double SolvePressureForEntropyHigh(double temperature, double entropy)
	{
		double lower = 1.893844999e+07;
		double upper = 1e+08;
		return NumericSolver.Solve(new Func<double, double, double, double>(EntropyResidualByPressure), temperature, entropy, lower, upper, 1e-18);
	}

	private static double SolvePressureForVolume(double temperature, double volume)
	{
		double lower = SteamFormulas.SaturationPressureFromTemperature(temperature);
		double upper = 1e+08;
		return NumericSolver.Solve(new Func<double, double, double, double>(VolumeResidualByPressure), temperature, volume, lower, upper, 1e-18);
	}

	/// <summary>
	/// Pressure spans the same 611.213 to 1e8 range the clamps use, and the residual is evaluated
	/// at backward-estimated temperatures.
	/// </summary>
	private static double SolvePressureForVolumeEnthalpy(double volume, double enthalpy)
	{
		double lower = 611.213;
		double upper = 1e+08;
		return NumericSolver.Solve(new Func<double, double, double, double>(EstimatedVolumeResidualByPressureEnthalpy), enthalpy, volume, lower, upper, 1e-18);
	}

	private static double SolvePressureForVolumeEntropy(double volume, double entropy)
	{
		double lower = 611.213;
		double upper = 1e+08;
		double tolerance = 1e-18;
		return NumericSolver.Solve(new Func<double, double, double, double>(EstimatedVolumeResidualByPressureEntropy), entropy, volume, lower, upper, tolerance);
	}

	// Two-dimensional Newton iteration on pressure and temperature towards the given enthalpy and entropy.
	private static SteamState NewtonFromEnthalpyEntropy(double enthalpy, double entropy, double pressure, double temperature)
	{
		double temperatureStep, pressureStep, currentEntropy, entropyError, entropyByTemperature, entropyByPressure, currentEnthalpy, enthalpyError, enthalpyByTemperature, enthalpyByPressure;
		int iteration = 0;
		// Tolerances are relative, 1e-9 of each target's magnitude. A target of exactly zero gives
		// a tolerance of zero, which the strict comparison can't meet, so such a call ends only
		// through the stall rule or the pass limit.
		double entropyTolerance = 1e-09 * Math.Abs(entropy);
		double enthalpyTolerance = 1e-09 * Math.Abs(enthalpy);
		double toleranceProduct = entropyTolerance * enthalpyTolerance;
		// The first state is always recorded and its error product replaces the starting one; later
		// states are recorded only with a smaller product.
		double bestProduct = toleranceProduct * 1e+12;
		SteamState bestState = null;
		int stallCount = 0;
		// Finite-difference probes are 0.1% of the current temperature and pressure; each pass may
		// change temperature by at most 10% and pressure by at most 40% of its current value.
		double temperatureFraction = 0.001;
		double pressureFraction = 0.001;
		double maxTemperatureChange = 0.1;
		double maxPressureChange = 0.4;
		while (true)
		{
			SteamState current = ComputeStateFromPressureTemperature(pressure, temperature);
			current.IterationCount = iteration;
			currentEntropy = current.Entropy;
			currentEnthalpy = current.Enthalpy;
			entropyError = entropy - currentEntropy;
			enthalpyError = enthalpy - currentEnthalpy;
			if (Math.Abs(entropyError) < entropyTolerance && Math.Abs(enthalpyError) < enthalpyTolerance)
			{
				return current;
			}
			// Quality is judged by the product of the two errors, so a state with one error near
			// zero counts as best even if the other is large. For example, a new best at pass 4
			// leaves the count at 1, and passes 5, 6 and 7 without one raise it to 4 and end the
			// loop.
			if (bestState == null || Math.Abs(entropyError * enthalpyError) < bestProduct)
			{
				bestProduct = Math.Abs(entropyError * enthalpyError);
				stallCount = 0;
				bestState = current;
			}
			// From the fifth pass on, four consecutive passes without a new best end the iteration
			// and return the best state.
			if (iteration > 3)
			{
				stallCount++;
				if (stallCount > 3)
				{
					bestState.IterationCount = iteration;
					return bestState;
				}
			}
			// The temperature probe goes downward and is flipped upward only when it would fall
			// below 273.15. The pressure probe goes upward and is flipped when it would pass 1e8,
			// so both probes stay within range.
			temperatureStep = -temperature * temperatureFraction;
			if (temperature + temperatureStep < 273.15)
			{
				temperatureStep = -temperatureStep;
			}
			pressureStep = pressure * pressureFraction;
			if (pressure + pressureStep > 1e+08)
			{
				pressureStep = -pressureStep;
			}
			// Two extra forward evaluations give one-sided differences of entropy and enthalpy per
			// probe, forming a 2×2 Jacobian measured in probe-step units.
			SteamState shiftedTemperature = ComputeStateFromPressureTemperature(pressure, temperature + temperatureStep);
			entropyByTemperature = shiftedTemperature.Entropy - currentEntropy;
			enthalpyByTemperature = shiftedTemperature.Enthalpy - currentEnthalpy;
			SteamState shiftedPressure = ComputeStateFromPressureTemperature(pressure + pressureStep, temperature);
			entropyByPressure = shiftedPressure.Entropy - currentEntropy;
			enthalpyByPressure = shiftedPressure.Enthalpy - currentEnthalpy;
			// Cramer's rule on that Jacobian yields multiples of the probe step, so multiplying by
			// the step turns them into changes of temperature and pressure. If enthalpy moves only
			// with temperature and entropy only with pressure, the factors reduce to
			// enthalpyError/enthalpyByTemperature and entropyError/entropyByPressure.
			temperatureStep = temperatureStep * (enthalpyError * entropyByPressure - entropyError * enthalpyByPressure) / (enthalpyByTemperature * entropyByPressure - entropyByTemperature * enthalpyByPressure);
			pressureStep = pressureStep * (enthalpyByTemperature * entropyError - entropyByTemperature * enthalpyError) / (enthalpyByTemperature * entropyByPressure - entropyByTemperature * enthalpyByPressure);
			// Scaling keeps the direction: at temperature 500 a proposed change of -80 exceeds the
			// limit 50 and becomes -50.
			double temperatureLimit = maxTemperatureChange * temperature;
			double temperatureChange = Math.Abs(temperatureStep);
			if (temperatureChange > temperatureLimit)
			{
				temperatureStep = temperatureStep * temperatureLimit / temperatureChange;
			}
			double pressureLimit = maxPressureChange * pressure;
			double pressureChange = Math.Abs(pressureStep);
			if (pressureChange > pressureLimit)
			{
				pressureStep = pressureStep * pressureLimit / pressureChange;
			}
			temperature += temperatureStep;
			pressure += pressureStep;
			iteration++;
			// The counter rises after each update, so once 21 states have been evaluated without
			// convergence or a stall exit, the call hands off to ErrorThrower.ThrowUnknownKind.
			if (iteration > 20)
			{
				ErrorThrower.ThrowUnknownKind(RegionStep.Region2_visit2x_getpT_HS);
			}
		}
	}

	/// <summary>
	/// Joint refinement of pressure and temperature: the forward evaluation is the model, volume
	/// and enthalpy are read through the selector delegates, and 1e-12 and 1e-3 are passed next to
	/// their targets. Both ref arguments carry the start point in and the refined point back to
	/// StateFromVolumeEnthalpy.
	/// </summary>
	private static void RefineFromVolumeEnthalpy(double volume, double enthalpy, ref double pressure, ref double temperature)
	{
		NumericSolver.Solve(new Func<double, double, SteamState>(ComputeStateFromPressureTemperature), new Func<SteamState, double>(GetSpecificVolume), new Func<SteamState, double>(GetEnthalpy), volume, 1.0000000000000002e-12, enthalpy, 0.0010000000000000002, ref pressure, ref temperature);
	}

	/// <summary>
	/// Same refinement with entropy, with 1e-4 passed next to it.
	/// </summary>
	private static void RefineFromVolumeEntropy(double volume, double entropy, ref double pressure, ref double temperature)
	{
		NumericSolver.Solve(new Func<double, double, SteamState>(ComputeStateFromPressureTemperature), new Func<SteamState, double>(GetSpecificVolume), new Func<SteamState, double>(GetEntropy), volume, 1.0000000000000002e-12, entropy, 0.00010000000000000002, ref pressure, ref temperature);
	}

	// Evaluates the dimensionless Gibbs energy and its first derivatives.
	// The powers of (7.1 - pi) and (tau - 1.222) are carried from term to term.
	internal static SteamState ComputeStateFromPressureTemperature(double pressure, double temperature)
	{
		// The polynomial is in 7.1 - pi and tau - 1.222, not in pi and tau directly, so every
		// power below is of those two shifted quantities.
		double pi = pressure / 1.6530000000000002e+07;
		double tau = 1386d / temperature;
		double piTerm = 7.1 - pi;
		double tauTerm = tau - 1.222;
		double gamma = 0d;
		double gammaPi = 0d;
		double gammaTau = 0d;
		double piTerm2 = piTerm * piTerm;
		double piTerm3 = piTerm2 * piTerm;
		double piTerm4 = piTerm3 * piTerm;
		double tauTerm2 = tauTerm * tauTerm;
		double tauTerm3 = tauTerm2 * tauTerm;
		double tauTerm4 = tauTerm3 * tauTerm;
		double tauTerm5 = tauTerm3 * tauTerm2;
		double tauTerm6 = tauTerm3 * tauTerm3;
		double piPowerLess = 1d / piTerm;
		double piPower = 1d;
		double tauPowerLess = 1d / tauTerm3;
		double tauPower;
		for (int i = 0; i < 34; i++)
		{
			// Each case moves the powers to the next term's exponents, either by multiplying the
			// previous power or by rebuilding it from the precomputed powers. For example, case 8
			// (I = 1, J = -9) sets piPowerLess to 1, piPower to 7.1 - pi and tauPowerLess to (tau
			// - 1.222)^-10.
			switch (i)
			{
				case 1:
				case 2:
					tauPowerLess *= tauTerm;
					break;
				case 3:
					tauPowerLess = 1d;
					break;
				case 4:
					tauPowerLess = tauTerm;
					break;
				case 5:
				case 6:
				case 7:
					tauPowerLess *= tauTerm;
					break;
				case 8:
					piPowerLess = 1d;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / (tauTerm5 * tauTerm5);
					break;
				case 9:
					tauPowerLess *= tauTerm2;
					break;
				case 10:
					tauPowerLess = 1d / tauTerm2;
					break;
				case 11:
					tauPowerLess *= tauTerm;
					break;
				case 12:
					tauPowerLess = 1d;
					break;
				case 13:
					tauPowerLess *= tauTerm2;
					break;
				case 14:
					piPowerLess = piTerm;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / tauTerm4;
					break;
				case 15:
					tauPowerLess = 1d / tauTerm;
					break;
				case 16:
					tauPowerLess = 1d;
					break;
				case 17:
					tauPowerLess *= tauTerm2;
					break;
				case 18:
					// Term 18 is the one large positive tau power: 6 + 6 + 4 = 16 = J - 1 for J =
					// 17.
					tauPowerLess = tauTerm6 * tauTerm6 * tauTerm4;
					break;
				case 19:
					piPowerLess = piTerm2;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / tauTerm5;
					break;
				case 20:
					tauPowerLess = 1d / tauTerm;
					break;
				case 21:
					tauPowerLess = tauTerm5;
					break;
				case 22:
					piPowerLess *= piTerm;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / tauTerm6;
					break;
				case 23:
					tauPowerLess *= tauTerm3;
					break;
				case 24:
					tauPowerLess = tauTerm5 * tauTerm4;
					break;
				case 25:
					piPowerLess *= piTerm;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / (tauTerm5 * tauTerm4);
					break;
				case 26:
					piPowerLess *= piTerm3;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / (tauTerm6 * tauTerm6);
					break;
				case 27:
					tauPowerLess = 1d / (tauTerm6 * tauTerm);
					break;
				case 28:
					piPowerLess *= piTerm4 * piTerm4 * piTerm4 * piTerm;
					piPower = piPowerLess * piTerm;
					tauPowerLess = 1d / (tauTerm6 * tauTerm6 * tauTerm6 * tauTerm6 * tauTerm6);
					break;
				case 29:
					piPowerLess *= piTerm2;
					piPower = piPowerLess * piTerm;
					tauPowerLess /= tauTerm2;
					break;
				case 30:
					piPowerLess *= piTerm4 * piTerm2;
					piPower = piPowerLess * piTerm;
					tauPowerLess /= tauTerm6 * tauTerm;
					break;
				case 31:
				case 32:
				case 33:
					piPowerLess *= piTerm;
					piPower = piPowerLess * piTerm;
					tauPowerLess /= tauTerm;
					break;
			}
			// tauPower is rebuilt from tauPowerLess for every term, so no case sets it.
			tauPower = tauPowerLess * tauTerm;
			gamma += GibbsCoefficients[i] * piPower * tauPower;
			gammaPi += -GibbsCoefficients[i] * GibbsPiExponents[i] * piPowerLess * tauPower;
			// The tau derivative: J times one power lower in tau - 1.222.
			gammaTau += GibbsCoefficients[i] * piPower * GibbsTauExponents[i] * tauPowerLess;
		}
		SteamState state = new SteamState();
		state.RegionCode = 1;
		state.Pressure = pressure;
		state.Temperature = temperature;
		// Properties follow from gamma and its derivatives with the factor 461.526. Enthalpy comes
		// from tau·gammaTau scaled by temperature, entropy from tau·gammaTau - gamma, and specific
		// volume from pi·gammaPi scaled by temperature over pressure.
		state.Enthalpy = 461.526 * temperature * (tau * gammaTau);
		state.Entropy = 461.526 * (tau * gammaTau - gamma);
		state.SpecificVolume = 461.526 * temperature / pressure * pi * gammaPi;
		state.Density = 1d / state.SpecificVolume;
		state.Quality = -1d;
		state.PressureRatio = pi;
		state.ReducedInverseTemperature = tau;
		// The reduced variables and first derivatives are kept so the heat-capacity and
		// speed-of-sound methods below can read them back.
		state.Residual = gamma;
		state.ResidualPressureDerivative = gammaPi;
		state.ResidualTauDerivative = gammaTau;
		return state;
	}

	/// <summary>
	/// The backward temperature is clamped to 273.15..2273.15 before the forward evaluation, so an
	/// out-of-range estimate still yields a state. The input enthalpy then overwrites the forward
	/// one, while every other field matches the clamped temperature.
	/// </summary>
	internal static SteamState EstimateStateFromPressureEnthalpy(double pressure, double enthalpy)
	{
		double temperature = BackwardTemperatureFromPressureEnthalpy(pressure, enthalpy);
		if (temperature < 273.15)
		{
			temperature = 273.15;
		}
		else if (temperature > 2273.15)
		{
			temperature = 2273.15;
		}
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Enthalpy = enthalpy;
		return state;
	}

	/// <summary>
	/// Sums twenty terms coefficient · pi^I · eta^J with pi = p/1e6 and eta = h/2.5e6 + 1; the sum
	/// is returned as the temperature with no further scaling.
	/// </summary>
	private static double BackwardTemperatureFromPressureEnthalpy(double pressure, double enthalpy)
	{
		double pi = pressure / 1e+06;
		double eta = enthalpy / 2.5e+06 + 1d;
		double sum = 0d;
		double piPower = 1d;
		double etaPower = 1d;
		double eta2 = eta * eta;
		double eta4 = eta2 * eta2;
		double eta8 = eta4 * eta4;
		double eta10 = eta8 * eta2;
		double eta32 = eta8 * eta8 * eta8 * eta8;
		// Powers by index: terms 0–5 have I = 0 and J = 0, 1, 2, 6, 22, 32; terms 6–12 have I = 1
		// and J = 0, 1, 2, 3, 4, 10, 32; terms 13–16 alternate J = 10 and 32 with I = 2, 2, 3, 3;
		// terms 17–19 have J = 32 and I = 4, 5, 6.
		for (int i = 0; i < 20; i++)
		{
			switch (i)
			{
				case 1:
					etaPower = eta;
					break;
				case 2:
					etaPower = eta2;
					break;
				case 3:
					etaPower = eta2 * eta4;
					break;
				case 4:
					// The one case that builds on the previous power: eta^6 from term 3 times
					// eta^16 gives eta^22.
					etaPower *= eta8 * eta8;
					break;
				case 5:
					etaPower = eta32;
					break;
				case 6:
					piPower = pi;
					etaPower = 1d;
					break;
				case 7:
					etaPower = eta;
					break;
				case 8:
					etaPower = eta2;
					break;
				case 9:
					etaPower *= eta;
					break;
				case 10:
					etaPower = eta4;
					break;
				case 11:
					etaPower = eta10;
					break;
				case 12:
					etaPower = eta32;
					break;
				case 13:
					piPower = pi * pi;
					etaPower = eta10;
					break;
				case 14:
					etaPower = eta32;
					break;
				case 15:
					piPower *= pi;
					etaPower = eta10;
					break;
				case 16:
					etaPower = eta32;
					break;
				// Each of these three cases raises piPower once more, from pi^3 after term 16 to
				// pi^4, pi^5 and pi^6.
				case 17:
				case 18:
				case 19:
					piPower *= pi;
					etaPower = eta32;
					break;
			}
			sum += TemperatureFromPressureEnthalpyCoefficients[i] * piPower * etaPower;
		}
		return sum;
	}

	/// <summary>
	/// Mirrors EstimateStateFromPressureEnthalpy for entropy, with the same clamp and write-back.
	/// </summary>
	internal static SteamState EstimateStateFromPressureEntropy(double pressure, double entropy)
	{
		double temperature = BackwardTemperatureFromPressureEntropy(pressure, entropy);
		if (temperature < 273.15)
		{
			temperature = 273.15;
		}
		else if (temperature > 2273.15)
		{
			temperature = 2273.15;
		}
		SteamState state = ComputeStateFromPressureTemperature(pressure, temperature);
		state.Entropy = entropy;
		return state;
	}

	private static double BackwardTemperatureFromPressureEntropy(double pressure, double entropy)
	{
		double pi = pressure / 1e+06;
		// Same scheme as the enthalpy version with sigma = s/1000 + 2. Terms 0–5 have I = 0 and J
		// = 0, 1, 2, 3, 11, 31; terms 6–11 have I = 1 and J = 0, 1, 2, 3, 12, 31; terms 12–16 have
		// I = 2 and J = 0, 1, 2, 9, 31; terms 17–18 have I = 3 and J = 10, 32; term 19 has I = 4
		// and J = 32.
		double sigma = entropy / 1000d + 2d;
		double sum = 0d;
		double piPower = 1d;
		double sigmaPower = 1d;
		double sigma2 = sigma * sigma;
		double sigma3 = sigma2 * sigma;
		double sigma9 = sigma3 * sigma3 * sigma3;
		double sigma10 = sigma9 * sigma;
		double sigma31 = sigma10 * sigma10 * sigma10 * sigma;
		double sigma32 = sigma31 * sigma;
		for (int i = 0; i < 20; i++)
		{
			switch (i)
			{
				case 1:
					sigmaPower = sigma;
					break;
				case 2:
					sigmaPower = sigma2;
					break;
				case 3:
					sigmaPower = sigma3;
					break;
				case 4:
					sigmaPower = sigma10 * sigma;
					break;
				case 5:
					sigmaPower = sigma31;
					break;
				case 6:
					piPower = pi;
					sigmaPower = 1d;
					break;
				case 7:
					sigmaPower = sigma;
					break;
				case 8:
					sigmaPower = sigma2;
					break;
				case 9:
					sigmaPower = sigma3;
					break;
				case 10:
					sigmaPower = sigma10 * sigma2;
					break;
				case 11:
					sigmaPower = sigma31;
					break;
				case 12:
					piPower = pi * pi;
					sigmaPower = 1d;
					break;
				case 13:
					sigmaPower = sigma;
					break;
				case 14:
					sigmaPower = sigma2;
					break;
				case 15:
					sigmaPower = sigma9;
					break;
				case 16:
					sigmaPower = sigma31;
					break;
				case 17:
					piPower *= pi;
					sigmaPower = sigma10;
					break;
				case 18:
					sigmaPower = sigma32;
					break;
				case 19:
					piPower *= pi;
					sigmaPower = sigma32;
					break;
			}
			sum += TemperatureFromPressureEntropyCoefficients[i] * piPower * sigmaPower;
		}
		return sum;
	}

	/// <summary>
	/// The backward pressure is clamped to 611.213..1e8, then the temperature comes from the
	/// pressure–enthalpy backward equation at that pressure. The result carries both inputs over
	/// its forward values and only seeds the Newton iteration.
	/// </summary>
	internal static SteamState EstimateStateFromEnthalpyEntropy(double enthalpy, double entropy)
	{
		double pressure = BackwardPressureFromEnthalpyEntropy(enthalpy, entropy);
		if (pressure < 611.213)
		{
			pressure = 611.213;
		}
		else if (pressure > 1e+08)
		{
			pressure = 1e+08;
		}
		SteamState state = EstimateStateFromPressureEnthalpy(pressure, enthalpy);
		state.Entropy = entropy;
		return state;
	}

	private static double BackwardPressureFromEnthalpyEntropy(double enthalpy, double entropy)
	{
		// Sums nineteen terms coefficient · eta^I · sigma^J with eta = h/3.4e6 + 0.05 and sigma =
		// s/7600 + 0.05, then scales by 1e8.
		double eta = enthalpy / 3.4e+06 + 0.05;
		double sigma = entropy / 7600d + 0.05;
		double sum = 0d;
		double etaPower = 1d;
		double sigmaPower = 1d;
		double sigma2 = sigma * sigma;
		double sigma4 = sigma2 * sigma2;
		double sigma6 = sigma4 * sigma2;
		double sigma10 = sigma6 * sigma4;
		// Powers by index: I = 0 with J = 0, 1, 2, 4, 5, 6, 8, 14; I = 1 with J = 0, 1, 4, 6; I =
		// 2 with J = 0, 1, 10; I = 3 with J = 4; I = 4 with J = 1, 4; I = 5 with J = 0.
		for (int i = 0; i < 19; i++)
		{
			switch (i)
			{
				case 1:
					sigmaPower = sigma;
					break;
				case 2:
					sigmaPower = sigma2;
					break;
				case 3:
					sigmaPower = sigma4;
					break;
				case 4:
					sigmaPower *= sigma;
					break;
				case 5:
					sigmaPower = sigma6;
					break;
				case 6:
					sigmaPower *= sigma2;
					break;
				case 7:
					sigmaPower *= sigma6;
					break;
				case 8:
					etaPower = eta;
					sigmaPower = 1d;
					break;
				case 9:
					sigmaPower = sigma;
					break;
				case 10:
					sigmaPower = sigma4;
					break;
				case 11:
					sigmaPower = sigma6;
					break;
				case 12:
					etaPower *= eta;
					sigmaPower = 1d;
					break;
				case 13:
					sigmaPower = sigma;
					break;
				case 14:
					sigmaPower = sigma10;
					break;
				case 15:
					etaPower *= eta;
					sigmaPower = sigma4;
					break;
				case 16:
					etaPower *= eta;
					sigmaPower = sigma;
					break;
				case 17:
					sigmaPower = sigma4;
					break;
				case 18:
					etaPower *= eta;
					sigmaPower = 1d;
					break;
			}
			sum += PressureFromEnthalpyEntropyCoefficients[i] * etaPower * sigmaPower;
		}
		return 1e+08 * sum;
	}

	internal static double ComputeIsobaricDerivative(SteamState state)
	{
		// Uses only stored fields: 461.526 · T · (tau·gammaTau - pi·gammaPi), which is the forward
		// enthalpy minus pressure times specific volume at the solved pressure and temperature,
		// even after inputs were written back.
		return 461.526 * state.Temperature * (state.ReducedInverseTemperature * state.ResidualTauDerivative - state.PressureRatio * state.ResidualPressureDerivative);
	}

	internal static double ComputeIsobaricHeatCapacity(SteamState state)
	{
		// Reads PressureRatio and ReducedInverseTemperature from the state; the copy and
		// StateVector constructors leave those at zero, so such states give values unrelated to
		// their pressure and temperature.
		return 461.526 * (-(state.ReducedInverseTemperature * state.ReducedInverseTemperature) * SecondTauDerivative(state));
	}

	/// <summary>
	/// The isochoric-heat formula divides by the second pi derivative, which makes it sensitive
	/// wherever that derivative nears zero.
	/// </summary>
	internal static double ComputeIsochoricTerm(SteamState state)
	{
		double mixed = MixedDerivative(state);
		// The squared term (gammaPi - tau·mixed)² is the same expression ComputeSpeedOfSound uses
		// as its numerator.
		return 461.526 * (-(state.ReducedInverseTemperature * state.ReducedInverseTemperature) * SecondTauDerivative(state) + (state.ResidualPressureDerivative - state.ReducedInverseTemperature * mixed) * (state.ResidualPressureDerivative - state.ReducedInverseTemperature * mixed) / SecondPiDerivative(state));
	}

	internal static double ComputeSpeedOfSound(SteamState state)
	{
		// Each call recomputes all three second-derivative sums with Math.Pow, 102 terms in total;
		// a negative value under the root makes Math.Sqrt return NaN.
		double mixed = MixedDerivative(state);
		double gammaPiSquared = state.ResidualPressureDerivative * state.ResidualPressureDerivative;
		double numerator = (state.ResidualPressureDerivative - state.ReducedInverseTemperature * mixed) * (state.ResidualPressureDerivative - state.ReducedInverseTemperature * mixed);
		double denominator = state.ReducedInverseTemperature * state.ReducedInverseTemperature * SecondTauDerivative(state);
		double secondPi = SecondPiDerivative(state);
		return Math.Sqrt(461.526 * state.Temperature * gammaPiSquared / (numerator / denominator - secondPi));
	}

	private static double SecondPiDerivative(SteamState state)
	{
		double sum = 0d;
		for (int i = 0; i < 34; i++)
		{
			// Term-by-term Math.Pow instead of carried powers; I·(I-1) is zero for I = 0 and 1, so
			// those terms vanish despite the negative exponent I - 2.
			sum += GibbsCoefficients[i] * GibbsPiExponents[i] * (GibbsPiExponents[i] - 1d) * Math.Pow(7.1 - state.PressureRatio, GibbsPiExponents[i] - 2d) * Math.Pow(state.ReducedInverseTemperature - 1.222, GibbsTauExponents[i]);
		}
		return sum;
	}

	private static double SecondTauDerivative(SteamState state)
	{
		double sum = 0d;
		for (int i = 0; i < 34; i++)
		{
			// Same form in tau: J·(J-1)·(tau - 1.222)^(J-2), zero for J = 0 and J = 1.
			sum += GibbsCoefficients[i] * Math.Pow(7.1 - state.PressureRatio, GibbsPiExponents[i]) * GibbsTauExponents[i] * (GibbsTauExponents[i] - 1d) * Math.Pow(state.ReducedInverseTemperature - 1.222, GibbsTauExponents[i] - 2d);
		}
		return sum;
	}

	private static double MixedDerivative(SteamState state)
	{
		double sum = 0d;
		for (int i = 0; i < 34; i++)
		{
			// Cross derivative with -I from the pi factor and J from the tau factor; terms with I
			// = 0 or J = 0 vanish.
			sum += -GibbsCoefficients[i] * GibbsPiExponents[i] * Math.Pow(7.1 - state.PressureRatio, GibbsPiExponents[i] - 1d) * GibbsTauExponents[i] * Math.Pow(state.ReducedInverseTemperature - 1.222, GibbsTauExponents[i] - 1d);
		}
		return sum;
	}
}
