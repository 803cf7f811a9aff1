/// <summary>
/// Holds four StateVector boundaries, one per adjacent pair of regions one to five.
/// </summary>
internal sealed class PhaseLimits
{
	internal StateVector RegionOneTwoBoundary;

	internal StateVector RegionTwoThreeBoundary;

	internal StateVector RegionThreeFourBoundary;

	internal StateVector RegionFourFiveBoundary;
}
