/*
 * Evaluates the region code 5 Gibbs equation, in the form of IAPWS-IF97 region 5. ComputeState
 * turns pressure in Pa and temperature in K into a SteamState, summing an ideal and a residual
 * series from tables filled once by the static constructor. The StateAt* methods fix pressure or
 * temperature and let NumericSolver find the other within a bracket. The StateBounded* methods
 * solve for both from two properties, starting at 1E+07 Pa and 1500 K, and clamp the result. Both
 * kinds then recompute the state and write the requested properties back into it. The remaining
 * methods derive further quantities from a state's stored reduced variables and first derivatives.
 */
using System;

internal static class RegionFiveProperties
{
  /// <summary>
  /// Entry i multiplies tau raised to IdealTauExponents[i].
  /// </summary>
  private static double[] IdealCoefficients;
  
  /// <summary>
  /// Entry 0 is never assigned and keeps the default 0, which makes the first ideal term a
  /// constant.
  /// </summary>
  private static double[] IdealTauExponents;
  
  /// <summary>
  /// Each residual term is coefficient · pi^ResidualPiExponents[i] · tau^ResidualTauExponents[i].
  /// </summary>
  private static double[] ResidualCoefficients;
  
  private static double[] ResidualTauExponents;
  
  /// <summary>
  /// ComputeState uses these exponents only as derivative factors and builds the matching powers
  /// with hard-coded steps, so a change to any exponent table must be mirrored in its loops. The
  /// second-derivative helpers use the tables through Math.Pow.
  /// </summary>
  private static double[] ResidualPiExponents;
  
  /// <summary>
  /// All five tables hold six entries, matching the fixed loop bound of 6 used throughout.
  /// </summary>
  static RegionFiveProperties()
  {
    double[] idealCoefficients = new double[6];
    idealCoefficients[0] = -13.179983674201;
    idealCoefficients[1] = 6.8540841634434;
    idealCoefficients[2] = -0.024805148933466;
    idealCoefficients[3] = 0.36901534980333;
    idealCoefficients[4] = -3.1161318213925;
    idealCoefficients[5] = -0.32961626538917;
    RegionFiveProperties.IdealCoefficients = idealCoefficients;
    double[] idealTauExponents = new double[6];
    idealTauExponents[1] = 1.0;
    idealTauExponents[2] = -3.0;
    idealTauExponents[3] = -2.0;
    idealTauExponents[4] = -1.0;
    idealTauExponents[5] = 2.0;
    RegionFiveProperties.IdealTauExponents = idealTauExponents;
    double[] residualCoefficients = new double[6];
    residualCoefficients[0] = 0.0015736404855259;
    residualCoefficients[1] = 0.00090153761673944;
    residualCoefficients[2] = -0.0050270077677648;
    residualCoefficients[3] = 2.2440037409485E-06;
    residualCoefficients[4] = -4.1163275453471E-06;
    residualCoefficients[5] = 3.7919454822955E-08;
    RegionFiveProperties.ResidualCoefficients = residualCoefficients;
    double[] residualTauExponents = new double[6];
    residualTauExponents[0] = 1.0;
    residualTauExponents[1] = 2.0;
    residualTauExponents[2] = 3.0;
    residualTauExponents[3] = 3.0;
    residualTauExponents[4] = 9.0;
    residualTauExponents[5] = 7.0;
    RegionFiveProperties.ResidualTauExponents = residualTauExponents;
    double[] residualPiExponents = new double[6];
    residualPiExponents[0] = 1.0;
    residualPiExponents[1] = 1.0;
    residualPiExponents[2] = 1.0;
    residualPiExponents[3] = 2.0;
    residualPiExponents[4] = 2.0;
    residualPiExponents[5] = 3.0;
    RegionFiveProperties.ResidualPiExponents = residualPiExponents;
  }
  
  /// <summary>
  /// Solves for the temperature whose computed enthalpy matches the target, then recomputes the
  /// state there. Enthalpy is overwritten with the requested value, so the caller gets back exactly
  /// its input. The entropy, volume and temperature-fixed variants follow the same pattern.
  /// </summary>
  internal static SteamState StateAtPressureVariantA(double pressure, double enthalpy)
  {
    double temperature = RegionFiveProperties.SolveTemperatureForEnthalpy(pressure, enthalpy);
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Enthalpy = enthalpy;
    return state;
  }
  
  internal static SteamState StateAtPressureVariantB(double pressure, double entropy)
  {
    double temperature = RegionFiveProperties.SolveTemperatureForEntropy(pressure, entropy);
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Entropy = entropy;
    return state;
  }
  
  internal static SteamState StateAtPressureVariantC(double pressure, double volume)
  {
    double temperature = RegionFiveProperties.SolveTemperatureForVolume(pressure, volume);
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.SpecificVolume = volume;
    return state;
  }
  
  /// <summary>
  /// Here temperature is held fixed and pressure is solved within [611.213, 5E+07] Pa.
  /// </summary>
  internal static SteamState StateAtTemperatureVariantA(double temperature, double enthalpy)
  {
    double pressure = RegionFiveProperties.SolvePressureForEnthalpy(temperature, enthalpy);
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Enthalpy = enthalpy;
    return state;
  }
  
  internal static SteamState StateAtTemperatureVariantB(double temperature, double entropy)
  {
    double pressure = RegionFiveProperties.SolvePressureForEntropy(temperature, entropy);
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Entropy = entropy;
    return state;
  }
  
  internal static SteamState StateAtTemperatureVariantC(double temperature, double volume)
  {
    double pressure = RegionFiveProperties.SolvePressureForVolume(temperature, volume);
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.SpecificVolume = volume;
    return state;
  }
  
  /// <summary>
  /// The two-variable solver refines pressure and temperature in place through the ref arguments.
  /// Its result is clamped to [611.213, 1E+08] Pa and [273.15, 2273.15] K before the state is
  /// computed.
  /// </summary>
  internal static SteamState StateBoundedVariantA(double volume, double enthalpy)
  {
    double pressure = 10000000.0;
    double temperature = 1500.0;
    RegionFiveProperties.SolveVolumeEnthalpy(volume, enthalpy, ref pressure, ref temperature);
    // If a clamp applies, the state is evaluated at the limit value, and the requested properties
    // are still written over the computed ones.
    if (pressure < 611.213)
    {
      pressure = 611.213;
    }
    else
    {
      if (pressure > 1.0E+08)
      {
        pressure = 1.0E+08;
      }
    }
    if (temperature < 273.15)
    {
      temperature = 273.15;
    }
    else
    {
      if (temperature > 2273.15)
      {
        temperature = 2273.15;
      }
    }
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Enthalpy = enthalpy;
    state.SpecificVolume = volume;
    return state;
  }
  
  internal static SteamState StateBoundedVariantB(double volume, double entropy)
  {
    double pressure = 10000000.0;
    double temperature = 1500.0;
    RegionFiveProperties.SolveVolumeEntropy(volume, entropy, ref pressure, ref temperature);
    if (pressure < 611.213)
    {
      pressure = 611.213;
    }
    else
    {
      if (pressure > 1.0E+08)
      {
        pressure = 1.0E+08;
      }
    }
    if (temperature < 273.15)
    {
      temperature = 273.15;
    }
    else
    {
      if (temperature > 2273.15)
      {
        temperature = 2273.15;
      }
    }
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Entropy = entropy;
    state.SpecificVolume = volume;
    return state;
  }
  
  internal static SteamState StateBoundedVariantC(double enthalpy, double entropy)
  {
    double pressure = 10000000.0;
    double temperature = 1500.0;
    RegionFiveProperties.SolveEnthalpyEntropy(enthalpy, entropy, ref pressure, ref temperature);
    if (pressure < 611.213)
    {
      pressure = 611.213;
    }
    else
    {
      if (pressure > 1.0E+08)
      {
        pressure = 1.0E+08;
      }
    }
    if (temperature < 273.15)
    {
      temperature = 273.15;
    }
    else
    {
      if (temperature > 2273.15)
      {
        temperature = 2273.15;
      }
    }
    SteamState state = RegionFiveProperties.ComputeState(pressure, temperature);
    state.Enthalpy = enthalpy;
    state.Entropy = entropy;
    return state;
  }
  
  /// <summary>
  /// Residuals for the one-variable solver. The unknown comes first, and zero means the computed
  /// property equals the target. Each call runs a full ComputeState.
  /// </summary>
  private static double EnthalpyErrorForTemperature(double temperature, double pressure, double target)
  {
    return RegionFiveProperties.ComputeState(pressure, temperature).Enthalpy - target;
  }
  
  private static double EntropyErrorForTemperature(double temperature, double pressure, double target)
  {
    return RegionFiveProperties.ComputeState(pressure, temperature).Entropy - target;
  }
  
  private static double VolumeErrorForTemperature(double temperature, double pressure, double target)
  {
    return RegionFiveProperties.ComputeState(pressure, temperature).SpecificVolume - target;
  }
  
  /// <summary>
  /// Pressure counterparts, with pressure as the unknown first parameter.
  /// </summary>
  private static double EnthalpyErrorForPressure(double pressure, double temperature, double target)
  {
    return RegionFiveProperties.ComputeState(pressure, temperature).Enthalpy - target;
  }
  
  private static double EntropyErrorForPressure(double pressure, double temperature, double target)
  {
    return RegionFiveProperties.ComputeState(pressure, temperature).Entropy - target;
  }
  
  private static double VolumeErrorForPressure(double pressure, double temperature, double target)
  {
    return RegionFiveProperties.ComputeState(pressure, temperature).SpecificVolume - target;
  }
  
  /// <summary>
  /// Selectors handed to the two-variable solver to read the matched quantities from each state it
  /// evaluates.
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
  /// All three temperature solvers search 1073.15 to 2273.15 K with tolerance 1E-18.
  /// </summary>
  private static double SolveTemperatureForEnthalpy(double pressure, double enthalpy)
  {
    return NumericSolver.Solve(new Func<double, double, double, double>(RegionFiveProperties.EnthalpyErrorForTemperature), pressure, enthalpy, 1073.15, 2273.15, 1E-18);
  }
  
  private static double SolveTemperatureForEntropy(double pressure, double entropy)
  {
    return NumericSolver.Solve(new Func<double, double, double, double>(RegionFiveProperties.EntropyErrorForTemperature), pressure, entropy, 1073.15, 2273.15, 1E-18);
  }
  
  private static double SolveTemperatureForVolume(double pressure, double volume)
  {
    return NumericSolver.Solve(new Func<double, double, double, double>(RegionFiveProperties.VolumeErrorForTemperature), pressure, volume, 1073.15, 2273.15, 1E-18);
  }
  
  /// <summary>
  /// Pressure is searched up to 5E+07 Pa, below the 1E+08 Pa clamp used by the StateBounded
  /// methods.
  /// </summary>
  private static double SolvePressureForEnthalpy(double temperature, double enthalpy)
  {
    return NumericSolver.Solve(new Func<double, double, double, double>(RegionFiveProperties.EnthalpyErrorForPressure), temperature, enthalpy, 611.213, 5.0E+07, 1E-18);
  }
  
  private static double SolvePressureForEntropy(double temperature, double entropy)
  {
    return NumericSolver.Solve(new Func<double, double, double, double>(RegionFiveProperties.EntropyErrorForPressure), temperature, entropy, 611.213, 5.0E+07, 1E-18);
  }
  
  private static double SolvePressureForVolume(double temperature, double volume)
  {
    return NumericSolver.Solve(new Func<double, double, double, double>(RegionFiveProperties.VolumeErrorForPressure), temperature, volume, 611.213, 5.0E+07, 1E-18);
  }
  
  /// <summary>
  /// The number after each target is its tolerance: 1E-12 for volume, 1E-3 or 1E-2 for enthalpy,
  /// and 1E-4 for entropy.
  /// </summary>
  private static void SolveVolumeEnthalpy(double volume, double enthalpy, ref double pressure, ref double temperature)
  {
    NumericSolver.Solve<double, double, SteamState>(new Func<double, double, SteamState>(RegionFiveProperties.ComputeState), new Func<SteamState, double>(RegionFiveProperties.GetSpecificVolume), new Func<SteamState, double>(RegionFiveProperties.GetEnthalpy), volume, 1.0000000000000002E-12, enthalpy, 0.0010000000000000002, ref pressure, ref temperature);
  }
  
  private static void SolveVolumeEntropy(double volume, double entropy, ref double pressure, ref double temperature)
  {
    NumericSolver.Solve<double, double, SteamState>(new Func<double, double, SteamState>(RegionFiveProperties.ComputeState), new Func<SteamState, double>(RegionFiveProperties.GetSpecificVolume), new Func<SteamState, double>(RegionFiveProperties.GetEntropy), volume, 1.0000000000000002E-12, entropy, 0.00010000000000000002, ref pressure, ref temperature);
  }
  
  private static void SolveEnthalpyEntropy(double enthalpy, double entropy, ref double pressure, ref double temperature)
  {
    NumericSolver.Solve<double, double, SteamState>(new Func<double, double, SteamState>(RegionFiveProperties.ComputeState), new Func<SteamState, double>(RegionFiveProperties.GetEnthalpy), new Func<SteamState, double>(RegionFiveProperties.GetEntropy), enthalpy, 0.010000000000000002, entropy, 0.00010000000000000002, ref pressure, ref temperature);
  }
  
  /// <summary>
  /// Uses pi = p / 1E+06 and tau = 1000 / T. It converts h = 461.526·T·tau·gammaTau, s =
  /// 461.526·(tau·gammaTau − gamma) and v = 461.526·T/p·pi·gammaPi, with density as the reciprocal
  /// of v. Example: p = 1E+06 Pa and T = 1000 K give pi = tau = 1, so every power is 1 and gamma is
  /// the sum of all coefficients.
  /// </summary>
  internal static SteamState ComputeState(double pressure, double temperature)
  {
    double pi = pressure / 1000000.0;
    double tau = 1000.0 / temperature;
    // Pressure must be positive for ln(pi) and 1/pi. The ideal gammaPi is just 1/pi, because the
    // tau series does not depend on pi.
    double idealGamma = Math.Log(pi);
    double idealGammaPi = 1.0 / pi;
    double idealGammaTau = 0.0;
    // power holds tau^(J−1) for the current exponent J, so tauTerm is tau^J. Starting at 1/tau
    // makes the first term tau^0.
    double power = 1.0 / tau;
    double tauFourth = tau * tau * tau * tau;
    for (int i = 0; i < 6; i++)
    {
      // Steps through exponents 0, 1, −3, −2, −1, 2: i = 2 sets tau^−4, i = 3 and 4 multiply up to
      // tau^−3 and tau^−2, and i = 5 sets tau^1.
      if (i == 1)
      {
        power = 1.0;
      }
      else
      {
        if (i == 2)
        {
          power = 1.0 / tauFourth;
        }
        else
        {
          if (i == 3)
          {
            power *= tau;
          }
          else
          {
            if (i == 4)
            {
              power *= tau;
            }
            else
            {
              if (i == 5)
              {
                power = tau;
              }
            }
          }
        }
      }
      double tauTerm = power * tau;
      idealGamma += RegionFiveProperties.IdealCoefficients[i] * tauTerm;
      // J·tau^(J−1) is each term's tau-derivative. Entry 0 has J = 0 and adds nothing.
      idealGammaTau += RegionFiveProperties.IdealCoefficients[i] * RegionFiveProperties.IdealTauExponents[i] * power;
    }
    double residualGamma = 0.0;
    double residualGammaPi = 0.0;
    double residualGammaTau = 0.0;
    double tauCubed = tau * tau * tau;
    double tauSixth = tauCubed * tauCubed;
    // power now holds pi^(I−1) and tauPower holds tau^(J−1), for pi exponents 1, 1, 1, 2, 2, 3 and
    // tau exponents 1, 2, 3, 3, 9, 7.
    power = 1.0;
    double tauPower = 1.0;
    for (int j = 0; j < 6; j++)
    {
      if (j == 3)
      {
        power *= pi;
      }
      if (j == 5)
      {
        power *= pi;
      }
      if (j == 1)
      {
        tauPower *= tau;
      }
      else
      {
        if (j == 2)
        {
          tauPower *= tau;
        }
        else
        {
          // At j = 4, tauPower goes from tau^2 to tau^8, giving tau^9; at j = 5 it is reset to
          // tau^6, giving tau^7.
          if (j == 4)
          {
            tauPower *= tauSixth;
          }
          else
          {
            if (j == 5)
            {
              tauPower = tauSixth;
            }
          }
        }
      }
      double piTerm = power * pi;
      double residualTauTerm = tauPower * tau;
      // Adds the term, its pi-derivative I·pi^(I−1)·tau^J and its tau-derivative pi^I·J·tau^(J−1).
      residualGamma += RegionFiveProperties.ResidualCoefficients[j] * piTerm * residualTauTerm;
      residualGammaPi += RegionFiveProperties.ResidualCoefficients[j] * RegionFiveProperties.ResidualPiExponents[j] * power * residualTauTerm;
      residualGammaTau += RegionFiveProperties.ResidualCoefficients[j] * piTerm * RegionFiveProperties.ResidualTauExponents[j] * tauPower;
    }
    double gamma = idealGamma + residualGamma;
    double gammaPi = idealGammaPi + residualGammaPi;
    double gammaTau = idealGammaTau + residualGammaTau;
    // Residual, ResidualPressureDerivative and ResidualTauDerivative receive the combined ideal
    // plus residual values, and the methods below rely on that.
    return new SteamState
    {
      RegionCode = 5,
      Pressure = pressure,
      Temperature = temperature,
      Enthalpy = 461.526 * temperature * (tau * gammaTau),
      Entropy = 461.526 * (tau * gammaTau - gamma),
      SpecificVolume = 461.526 * temperature / pressure * pi * gammaPi,
      Density = 1.0 / (461.526 * temperature / pressure * pi * gammaPi),
      Quality = -1.0,
      PressureRatio = pi,
      ReducedInverseTemperature = tau,
      Residual = gamma,
      ResidualPressureDerivative = gammaPi,
      ResidualTauDerivative = gammaTau
    };
  }
  
  /// <summary>
  /// Returns 461.526·T·(tau·gammaTau − pi·gammaPi), which with the formulas above equals enthalpy
  /// minus p·v.
  /// </summary>
  internal static double ComputeHeatCapacityDifference(SteamState state)
  {
    return 461.526 * state.Temperature * (state.ReducedInverseTemperature * state.ResidualTauDerivative - state.PressureRatio * state.ResidualPressureDerivative);
  }
  
  /// <summary>
  /// Returns −461.526·tau²·gammaTauTau. The second derivative is recomputed from the tables because
  /// a state stores only first derivatives.
  /// </summary>
  internal static double ComputeCompressibilityTerm(SteamState state)
  {
    return 461.526 * (-(state.ReducedInverseTemperature * state.ReducedInverseTemperature) * RegionFiveProperties.SecondTauDerivative(state));
  }
  
  /// <summary>
  /// Returns 461.526·(−tau²·gammaTauTau − N²/D), with N = 1 + pi·gR_pi − tau·pi·gR_pitau and D = 1
  /// − pi²·gR_pipi taken from the residual series. The leading 1 in each is the ideal ln(pi)
  /// contribution.
  /// </summary>
  internal static double ComputeSoundSpeedTermA(SteamState state)
  {
    double tauPart = -(state.ReducedInverseTemperature * state.ReducedInverseTemperature) * RegionFiveProperties.SecondTauDerivative(state);
    double numerator = 1.0 + state.PressureRatio * RegionFiveProperties.ResidualPiDerivative(state) - state.ReducedInverseTemperature * state.PressureRatio * RegionFiveProperties.ResidualPiTauDerivative(state);
    double denominator = 1.0 - state.PressureRatio * state.PressureRatio * RegionFiveProperties.ResidualSecondPiDerivative(state);
    return 461.526 * (tauPart - numerator * numerator / denominator);
  }
  
  /// <summary>
  /// Takes the square root of 461.526·T·(1 + 2·pi·gR_pi + pi²·gR_pi²) divided by (D +
  /// N²/(tau²·gammaTauTau)), with N and D as in ComputeSoundSpeedTermA, so the returned value is
  /// the root.
  /// </summary>
  internal static double ComputeSoundSpeedSquared(SteamState state)
  {
    double numerator = 1.0 + 2.0 * state.PressureRatio * RegionFiveProperties.ResidualPiDerivative(state) + state.PressureRatio * state.PressureRatio * RegionFiveProperties.ResidualPiDerivative(state) * RegionFiveProperties.ResidualPiDerivative(state);
    double piPart = 1.0 - state.PressureRatio * state.PressureRatio * RegionFiveProperties.ResidualSecondPiDerivative(state);
    double mixedPart = 1.0 + state.PressureRatio * RegionFiveProperties.ResidualPiDerivative(state) - state.ReducedInverseTemperature * state.PressureRatio * RegionFiveProperties.ResidualPiTauDerivative(state);
    double tauPart = state.ReducedInverseTemperature * state.ReducedInverseTemperature * RegionFiveProperties.SecondTauDerivative(state);
    return Math.Sqrt(461.526 * state.Temperature * numerator / (piPart + mixedPart * mixedPart / tauPart));
  }
  
  /// <summary>
  /// Nothing is cached, so every call loops over both tables with Math.Pow.
  /// </summary>
  private static double SecondTauDerivative(SteamState state)
  {
    return RegionFiveProperties.IdealSecondTauDerivative(state) + RegionFiveProperties.ResidualSecondTauDerivative(state);
  }
  
  /// <summary>
  /// For entry 0 the factor J·(J−1) is 0, so the constant term drops out.
  /// </summary>
  private static double IdealSecondTauDerivative(SteamState state)
  {
    double sum = 0.0;
    for (int i = 0; i < 6; i++)
    {
      sum += RegionFiveProperties.IdealCoefficients[i] * RegionFiveProperties.IdealTauExponents[i] * (RegionFiveProperties.IdealTauExponents[i] - 1.0) * Math.Pow(state.ReducedInverseTemperature, RegionFiveProperties.IdealTauExponents[i] - 2.0);
    }
    return sum;
  }
  
  private static double ResidualSecondTauDerivative(SteamState state)
  {
    double sum = 0.0;
    for (int i = 0; i < 6; i++)
    {
      sum += RegionFiveProperties.ResidualCoefficients[i] * Math.Pow(state.PressureRatio, RegionFiveProperties.ResidualPiExponents[i]) * RegionFiveProperties.ResidualTauExponents[i] * (RegionFiveProperties.ResidualTauExponents[i] - 1.0) * Math.Pow(state.ReducedInverseTemperature, RegionFiveProperties.ResidualTauExponents[i] - 2.0);
    }
    return sum;
  }
  
  private static double ResidualPiDerivative(SteamState state)
  {
    double sum = 0.0;
    for (int i = 0; i < 6; i++)
    {
      sum += RegionFiveProperties.ResidualCoefficients[i] * RegionFiveProperties.ResidualPiExponents[i] * Math.Pow(state.PressureRatio, RegionFiveProperties.ResidualPiExponents[i] - 1.0) * Math.Pow(state.ReducedInverseTemperature, RegionFiveProperties.ResidualTauExponents[i]);
    }
    return sum;
  }
  
  /// <summary>
  /// The factor I−1 is zero for the first three terms, leaving only the last three.
  /// </summary>
  private static double ResidualSecondPiDerivative(SteamState state)
  {
    double sum = 0.0;
    for (int i = 0; i < 6; i++)
    {
      sum += RegionFiveProperties.ResidualCoefficients[i] * RegionFiveProperties.ResidualPiExponents[i] * (RegionFiveProperties.ResidualPiExponents[i] - 1.0) * Math.Pow(state.PressureRatio, RegionFiveProperties.ResidualPiExponents[i] - 2.0) * Math.Pow(state.ReducedInverseTemperature, RegionFiveProperties.ResidualTauExponents[i]);
    }
    return sum;
  }
  
  private static double ResidualPiTauDerivative(SteamState state)
  {
    double sum = 0.0;
    for (int i = 0; i < 6; i++)
    {
      sum += RegionFiveProperties.ResidualCoefficients[i] * RegionFiveProperties.ResidualPiExponents[i] * Math.Pow(state.PressureRatio, RegionFiveProperties.ResidualPiExponents[i] - 1.0) * RegionFiveProperties.ResidualTauExponents[i] * Math.Pow(state.ReducedInverseTemperature, RegionFiveProperties.ResidualTauExponents[i] - 1.0);
    }
    return sum;
  }
}
