/// <summary>
/// Holds one state as a region code plus six numbers, set either slot by slot or copied from a
/// steam state.
/// </summary>
internal sealed class StateVector {
    internal int Kind;
    internal int Index;
    internal int Group;
    internal double Magnitude;
    internal double Scale;
    internal double Offset;
    internal double Rate;
    internal double Coefficient;
    internal double Bias;
    internal StateVector() {
    }
    /// <summary>
    /// Maps the region code, pressure, temperature, enthalpy, entropy, specific volume and quality
    /// onto the generic slots, leaving Index and Group at zero.
    /// </summary>
    internal StateVector(SteamState h) {
        Kind = h.RegionCode;
        Magnitude = h.Pressure;
        Scale = h.Temperature;
        Offset = h.Enthalpy;
        Rate = h.Entropy;
        Coefficient = h.SpecificVolume;
        Bias = h.Quality;
    }
}
