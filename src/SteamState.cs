/// <summary>
/// Mutable holder of one computed state. The region routines fill pressure, temperature and derived
/// properties, and the forward evaluation also stores pi, tau, gamma and its first derivatives for
/// later derivative methods.
/// </summary>
internal sealed class SteamState
{
	internal int RegionCode;
	internal int ValidityCode;
	internal int StatusCode;
	internal int IterationCount;
	internal double Pressure;
	internal double Temperature;
	internal double Enthalpy;
	internal double Entropy;
	internal double SpecificVolume;
	internal double Density;
	internal double Quality;
	internal double GibbsEnergy;
	internal double HelmholtzEnergy;
	internal double HeatCapacityAtPressure;
	internal double HeatCapacityAtVolume;
	internal double PressureRatio;
	internal double ReducedInverseTemperature;
	internal double Residual;
	internal double ResidualPressureDerivative;
	internal double ResidualTauDerivative;
	internal SteamState LowerBound;
	internal SteamState UpperBound;

	internal SteamState()
	{
	}

	/// <summary>
	/// Copies only the three codes and seven basic quantities; derivatives, energies, heat
	/// capacities and bound links stay at defaults.
	/// </summary>
	internal SteamState(SteamState other)
	{
		RegionCode = other.RegionCode;
		ValidityCode = other.ValidityCode;
		StatusCode = other.StatusCode;
		Pressure = other.Pressure;
		Temperature = other.Temperature;
		Enthalpy = other.Enthalpy;
		Entropy = other.Entropy;
		SpecificVolume = other.SpecificVolume;
		Density = other.Density;
		Quality = other.Quality;
	}

	/// <summary>
	/// Maps vector fields by position; Density is not set here.
	/// </summary>
	internal SteamState(StateVector vector)
	{
		RegionCode = vector.Kind;
		ValidityCode = vector.Index;
		StatusCode = vector.Group;
		Pressure = vector.Magnitude;
		Temperature = vector.Scale;
		Enthalpy = vector.Offset;
		Entropy = vector.Rate;
		SpecificVolume = vector.Coefficient;
		Quality = vector.Bias;
	}
}
