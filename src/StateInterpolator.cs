/// <summary>
/// Five lookup methods treat one numeric field of StateVector as a key, find the adjacent pair of
/// table markers whose keys bracket the requested value, and linearly interpolate the other four
/// numeric fields at that point, copying Kind from the lower marker. All five share IsBetween for
/// both the whole-range check and the per-pair search, so tables whose key rises or falls along the
/// markers both work. ResolveRegion separately maps a state and a RegionKind to an integer region
/// code: it returns an override code when the state crosses a limit, and otherwise returns the
/// state's own RegionCode.
/// </summary>
internal static class StateInterpolator
{
	/// <summary>
	/// Keyed on Magnitude; for example, markers with Magnitude 1 and 3 and Scale 10 and 30, queried
	/// at 2, give a fraction of 0.5 and a Scale of 20. SegmentCount must be at least one. A single
	/// marker, or first and last markers with equal keys, yields null.
	/// </summary>
	internal static StateVector InterpolateAtR(SegmentTable table, double value)
	{
		StateVector[] markers = table.Markers;
		int count = table.SegmentCount;
		StateVector lower = markers[0];
		StateVector upper = markers[count - 1];
		// Only the first and last markers bound the accepted range, so a value outside them
		// returns null rather than being extrapolated.
		if (!StateInterpolator.IsBetween(value, lower.Magnitude, upper.Magnitude))
		{
			return null;
		}
		int i;
		// The search starts at 1 so that each step compares the pair (i-1, i). It stops at the
		// first bracketing pair, so a value equal to a shared marker key uses the earlier segment.
		// If no pair brackets the value, lower and upper stay at the last pair.
		for (i = 1; i < count; i++)
		{
			lower = markers[i - 1];
			upper = markers[i];
			if (StateInterpolator.IsBetween(value, lower.Magnitude, upper.Magnitude))
			{
				break;
			}
		}
		// A pair that brackets the value never has equal keys, because IsBetween rejects equal
		// endpoints, so this division does not divide by zero for that pair.
		double fraction = (value - lower.Magnitude) / (upper.Magnitude - lower.Magnitude);
		return new StateVector
		{
			Kind = lower.Kind,
			Magnitude = value,
			Scale = lower.Scale + fraction * (upper.Scale - lower.Scale),
			Offset = lower.Offset + fraction * (upper.Offset - lower.Offset),
			Rate = lower.Rate + fraction * (upper.Rate - lower.Rate),
			Coefficient = lower.Coefficient + fraction * (upper.Coefficient - lower.Coefficient)
		};
	}

	/// <summary>
	/// Same search and interpolation as InterpolateAtR, keyed on Scale instead of Magnitude.
	/// </summary>
	internal static StateVector InterpolateAtS(SegmentTable table, double value)
	{
		StateVector[] markers = table.Markers;
		int count = table.SegmentCount;
		StateVector lower = markers[0];
		StateVector upper = markers[count - 1];
		if (!StateInterpolator.IsBetween(value, lower.Scale, upper.Scale))
		{
			return null;
		}
		int i;
		for (i = 1; i < count; i++)
		{
			lower = markers[i - 1];
			upper = markers[i];
			if (StateInterpolator.IsBetween(value, lower.Scale, upper.Scale))
			{
				break;
			}
		}
		double fraction = (value - lower.Scale) / (upper.Scale - lower.Scale);
		return new StateVector
		{
			Kind = lower.Kind,
			Magnitude = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude),
			Scale = value,
			Offset = lower.Offset + fraction * (upper.Offset - lower.Offset),
			Rate = lower.Rate + fraction * (upper.Rate - lower.Rate),
			Coefficient = lower.Coefficient + fraction * (upper.Coefficient - lower.Coefficient)
		};
	}

	/// <summary>
	/// Same search and interpolation, keyed on Offset.
	/// </summary>
	internal static StateVector InterpolateAtT(SegmentTable table, double value)
	{
		StateVector[] markers = table.Markers;
		int count = table.SegmentCount;
		StateVector lower = markers[0];
		StateVector upper = markers[count - 1];
		if (!StateInterpolator.IsBetween(value, lower.Offset, upper.Offset))
		{
			return null;
		}
		int i;
		for (i = 1; i < count; i++)
		{
			lower = markers[i - 1];
			upper = markers[i];
			if (StateInterpolator.IsBetween(value, lower.Offset, upper.Offset))
			{
				break;
			}
		}
		double fraction = (value - lower.Offset) / (upper.Offset - lower.Offset);
		return new StateVector
		{
			Kind = lower.Kind,
			Magnitude = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude),
			Scale = lower.Scale + fraction * (upper.Scale - lower.Scale),
			Offset = value,
			Rate = lower.Rate + fraction * (upper.Rate - lower.Rate),
			Coefficient = lower.Coefficient + fraction * (upper.Coefficient - lower.Coefficient)
		};
	}

	/// <summary>
	/// Same search and interpolation, keyed on Rate.
	/// </summary>
	internal static StateVector InterpolateAtU(SegmentTable table, double value)
	{
		StateVector[] markers = table.Markers;
		int count = table.SegmentCount;
		StateVector lower = markers[0];
		StateVector upper = markers[count - 1];
		if (!StateInterpolator.IsBetween(value, lower.Rate, upper.Rate))
		{
			return null;
		}
		int i;
		for (i = 1; i < count; i++)
		{
			lower = markers[i - 1];
			upper = markers[i];
			if (StateInterpolator.IsBetween(value, lower.Rate, upper.Rate))
			{
				break;
			}
		}
		double fraction = (value - lower.Rate) / (upper.Rate - lower.Rate);
		return new StateVector
		{
			Kind = lower.Kind,
			Magnitude = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude),
			Scale = lower.Scale + fraction * (upper.Scale - lower.Scale),
			Offset = lower.Offset + fraction * (upper.Offset - lower.Offset),
			Rate = value,
			Coefficient = lower.Coefficient + fraction * (upper.Coefficient - lower.Coefficient)
		};
	}

	/// <summary>
	/// Same search and interpolation, keyed on Coefficient.
	/// </summary>
	internal static StateVector InterpolateAtV(SegmentTable table, double value)
	{
		StateVector[] markers = table.Markers;
		int count = table.SegmentCount;
		StateVector lower = markers[0];
		StateVector upper = markers[count - 1];
		if (!StateInterpolator.IsBetween(value, lower.Coefficient, upper.Coefficient))
		{
			return null;
		}
		int i;
		for (i = 1; i < count; i++)
		{
			lower = markers[i - 1];
			upper = markers[i];
			if (StateInterpolator.IsBetween(value, lower.Coefficient, upper.Coefficient))
			{
				break;
			}
		}
		double fraction = (value - lower.Coefficient) / (upper.Coefficient - lower.Coefficient);
		return new StateVector
		{
			Kind = lower.Kind,
			Magnitude = lower.Magnitude + fraction * (upper.Magnitude - lower.Magnitude),
			Scale = lower.Scale + fraction * (upper.Scale - lower.Scale),
			Offset = lower.Offset + fraction * (upper.Offset - lower.Offset),
			Rate = lower.Rate + fraction * (upper.Rate - lower.Rate),
			Coefficient = value
		};
	}

	/// <summary>
	/// Inclusive range test that accepts the bounds in either order; for example, (5, 7, 3) is
	/// true.
	/// </summary>
	private static bool IsBetween(double value, double first, double second)
	{
		// Equal bounds count as no interval, even when value equals them.
		if (first == second)
		{
			return false;
		}
		double min = first;
		double max = second;
		if (second < first)
		{
			min = second;
			max = first;
		}
		return min <= value && value <= max;
	}

	/// <summary>
	/// Each RegionKind appears in only one condition below, so at most one override can match.
	/// Which override code each matching kind returns is fixed by its own branch.
	/// </summary>
	internal static int ResolveRegion(SteamState state, RegionKind kind)
	{
		if (kind == RegionKind.Hhplt && state.Pressure > 1E+08)
		{
			return 0;
		}
		if (kind == RegionKind.Hvplt && state.Pressure > 1E+08)
		{
			return 0;
		}
		if (kind == RegionKind.Hlplt && state.Pressure > 1E+08)
		{
			return 0;
		}
		if (kind == RegionKind.Hdplt && state.Pressure > 1E+08)
		{
			return 0;
		}
		if (kind == RegionKind.Hvplo && state.Pressure < 611.213)
		{
			return 0;
		}
		if (kind == RegionKind.Hlplo && state.Pressure < 611.213)
		{
			return 0;
		}
		if (kind == RegionKind.Hdplo && state.Pressure < 611.213)
		{
			return 0;
		}
		if ((kind == RegionKind.Tmin1 || kind == RegionKind.Tmin2) && state.Temperature < 273.15)
		{
			return 0;
		}
		if (kind == RegionKind.Usv && state.Temperature > 623.15)
		{
			return 3;
		}
		if (kind == RegionKind.Tmax1 && state.Temperature > 1073.15)
		{
			return 0;
		}
		if (kind == RegionKind.Tmax2 && state.Temperature > 1073.15)
		{
			return 5;
		}
		if (kind == RegionKind.Hpm && state.Temperature > 2273.15)
		{
			return 0;
		}
		if (kind == RegionKind.Surplt1 && state.Quality < 0.0)
		{
			return 1;
		}
		if (kind == RegionKind.Surglt1 && state.Quality < 0.0)
		{
			return 3;
		}
		if ((kind == RegionKind.Surplt2 || kind == RegionKind.Surglt2) && state.Quality > 1.0)
		{
			return 2;
		}
		if (kind == RegionKind.Surmlt2 && state.Quality > 1.0)
		{
			return 3;
		}
		// For these kinds the limit depends on the state's Temperature, through
		// BoundaryPressureFromTemperature. Every other check compares against a fixed constant.
		if ((kind == RegionKind.Surplt3 || kind == RegionKind.Surglt3 || kind == RegionKind.K2 || kind == RegionKind.K3 || kind == RegionKind.K4) && state.Pressure > SteamFormulas.BoundaryPressureFromTemperature(state.Temperature))
		{
			return 3;
		}
		// When no limit is crossed, the state's existing region code is returned unchanged.
		return state.RegionCode;
	}
}
