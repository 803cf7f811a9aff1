/*
 * Implements the chart style for lines of constant specific volume, traced along entropy. Each
 * method takes the volume from a state, builds or receives the line's vertex array from
 * SteamSegments, and interpolates along it by entropy or another property. Path building, clamping
 * and connecting treat vertex arrays as ordered by ascending entropy, and Connect and Smooth add
 * samples every 50 entropy units.
 */
using System;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.TextFormatting;
using System.Windows.Threading;
using System.Linq;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Markup;
using Microsoft.Win32;
using System.Windows.Ink;

internal sealed class VolumeLineStyle : ChartStyleBase {
	
	public VolumeLineStyle() {
	}
	
	internal override Pen GetPen() {
		return MarkerPen;
	}

	/// <summary>
	/// Vertical scroll cursor for the three pressure-based kinds; every other kind gets the
	/// horizontal one.
	/// </summary>
	internal override Cursor GetCursor(DiagramKind kind) {
		if ((kind == DiagramKind.PressureEntropy)) {
			return Cursors.ScrollNS;
		}
		else {
			if ((kind == DiagramKind.PressureTemperature)) {
				return Cursors.ScrollNS;
			}
			else {
				if ((kind == DiagramKind.PressureVolume)) {
					return Cursors.ScrollNS;
				}
				else {
					return Cursors.ScrollWE;
				}
			}
		}
	}
	
	internal override SteamState[] BuildBaseLine(SteamState state) {
		return SteamSegments.BuildVolumeSegments(state.SpecificVolume);
	}
	
	/// <summary>
	/// Cuts points down to the entropy range between start and end, in either order, with
	/// interpolated states at the cut ends. With vertex entropies 0, 100, 200, 300 and bounds 150
	/// and 250, the result is the state at 150, the vertex at 200, then the state at 250. The
	/// result is empty if no vertex lies above the lower bound.
	/// </summary>
	internal override SteamState[] BuildPath(SteamState[] points, SteamState start, SteamState end) {
		double lower = start.Entropy;
		double upper = end.Entropy;
		if ((lower > upper)) {
			lower = end.Entropy;
			upper = start.Entropy;
		}
		bool started = false;
		SteamState first = points[0];
		List<SteamState> result = new List<SteamState>();
		for (int i = 0; i < points.Length; i++) {
			if (((lower < points[i].Entropy) 
						&& (started == false))) {
				// When the range begins before the first vertex, that vertex opens the path
				// without interpolation.
				if ((i > 0)) {
					first = StateAtEntropy(points, points[(i - 1)], lower);
				}
				result.Add(first);
				started = true;
			}
			if (started) {
				if (((upper < points[i].Entropy) 
							&& (i > 0))) {
					SteamState last = StateAtEntropy(points, points[(i - 1)], upper);
					result.Add(last);
					break;
				}
				else {
					result.Add(points[i]);
				}
			}
		}
		return result.ToArray();
	}
	
	/// <summary>
	/// Clamps a state outside the line's entropy span to the nearer end vertex; otherwise, or with
	/// null or empty points, returns the state unchanged.
	/// </summary>
	internal override SteamState FindNearest(SteamState[] points, SteamState point) {
		if (((points != null) 
					&& (points.Length > 0))) {
			if ((point.Entropy < points[0].Entropy)) {
				return points[0];
			}
			else {
				if ((point.Entropy > points[(points.Length - 1)].Entropy)) {
					return points[(points.Length - 1)];
				}
			}
		}
		return point;
	}
	
	/// <summary>
	/// Returns null for fewer than two points. The entropy cursor advances 50 units at a time
	/// across all points, using the first point's volume; entropies 1000 and 1120 give the first
	/// point, samples at 1000, 1050 and 1100, then the 1120 point.
	/// </summary>
	internal override SteamState[] Smooth(SteamState[] points) {
		if (((points == null) 
					|| (points.Length <= 1))) {
			return null;
		}
		SteamState first = points[0];
		double volume = first.SpecificVolume;
		List<SteamState> result = new List<SteamState>();
		SteamState interpolated = new SteamState();
		double step = 50;
		double entropy = first.Entropy;
		result.Add(first);
		for (int i = 1; (i <= (points.Length - 1)); i++) {
			SteamState current = points[i];
			while ((entropy < current.Entropy)) {
				interpolated = SteamSegments.InterpolateVolumeSegmentsByEntropy(points, volume, entropy);
				result.Add(interpolated);
				entropy = (entropy + step);
			}
			result.Add(current);
		}
		return result.ToArray();
	}

	internal override SteamState[] Simplify(SteamState[] points) {
		return Smooth(points);
	}
	
	/// <summary>
	/// Samples from the lower to the higher entropy every 50 units and inserts base-line vertices
	/// lying strictly between consecutive samples, so corners are kept. From 1000 to 1130 this
	/// gives 1000, 1050, 1100 and 1130, with vertices in between. The list is reversed when from
	/// has the higher entropy.
	/// </summary>
	internal override SteamState[] Connect(SteamState from, SteamState to) {
		List<SteamState> result = new List<SteamState>();
		double volume = from.SpecificVolume;
		SteamState[] segments = SteamSegments.BuildVolumeSegments(volume);
		double step = 50;
		double start = from.Entropy;
		double end = to.Entropy;
		bool reversed = false;
		if ((start > end)) {
			start = to.Entropy;
			end = from.Entropy;
			reversed = true;
		}
		SteamState head = SteamSegments.InterpolateVolumeSegmentsByEntropy(segments, volume, start);
		result.Add(head);
		double previous = start;
		double next = (start + step);
		SteamState point;
		int i;
		while ((next < end)) {
			point = SteamSegments.InterpolateVolumeSegmentsByEntropy(segments, volume, next);
			for (i = 0; (i < segments.Length); i++) {
				if (((previous < segments[i].Entropy) 
							&& (segments[i].Entropy < next))) {
					result.Add(segments[i]);
				}
			}
			result.Add(point);
			previous = point.Entropy;
			next = (next + step);
		}
		// Adds the vertices that lie after the last sample but before the end entropy.
		for (i = 0; (i < segments.Length); i++) {
			if (((previous < segments[i].Entropy) 
						&& (segments[i].Entropy < end))) {
				result.Add(segments[i]);
			}
		}
		SteamState tail = SteamSegments.InterpolateVolumeSegmentsByEntropy(segments, volume, end);
		result.Add(tail);
		if (reversed) {
			result.Reverse();
		}
		return result.ToArray();
	}
	
	/// <summary>
	/// Returns only the base-line vertices strictly between the two entropies, in array order,
	/// without the endpoints and regardless of direction.
	/// </summary>
	internal override SteamState[] Interpolate(SteamState from, SteamState to) {
		List<SteamState> result = new List<SteamState>();
		double volume = from.SpecificVolume;
		SteamState[] segments = SteamSegments.BuildVolumeSegments(volume);
		double lower = from.Entropy;
		double upper = to.Entropy;
		if ((lower > upper)) {
			lower = to.Entropy;
			upper = from.Entropy;
		}
		foreach (SteamState segment in segments) {
			if (((segment.Entropy > lower) 
						&& (segment.Entropy < upper))) {
				result.Add(segment);
			}
		}
		return result.ToArray();
	}

	/// <summary>
	/// Moves a state onto its own constant-volume line by rebuilding that line and interpolating at
	/// the state's entropy.
	/// </summary>
	internal override SteamState GetNeighbor(SteamState state) {
		return SteamSegments.
			InterpolateVolumeSegmentsByEntropy(BuildBaseLine(state), state.SpecificVolume, state.Entropy);
	}
	
	/// <summary>
	/// As in the other StateAt methods, the reference supplies only the specific volume that picks
	/// the line.
	/// </summary>
	internal override SteamState StateAtPressure(SteamState[] points, SteamState reference, double value) {
		return SteamSegments.InterpolateVolumeSegmentsByPressure(points, reference.SpecificVolume, value);
	}
	
	internal override SteamState StateAtTemperature(SteamState[] points, SteamState reference, double value) {
		return SteamSegments.InterpolateVolumeSegmentsByTemperature(points, reference.SpecificVolume, value);
	}
	
	internal override SteamState StateAtEnthalpy(SteamState[] points, SteamState reference, double value) {
		return SteamSegments.InterpolateVolumeSegmentsByEnthalpy(points, reference.SpecificVolume, value);
	}
	
	internal override SteamState StateAtEntropy(SteamState[] points, SteamState reference, double value) {
		return SteamSegments.InterpolateVolumeSegmentsByEntropy(points, reference.SpecificVolume, value);
	}
	
	internal override SteamState StateAtVolume(SteamState[] points, SteamState reference, double value) {
		// Constructing ScaleUnsupportedError throws, so the return below is never reached.
		new ScaleUnsupportedError(MinMaxQuery.Vconst__getMinMax);
		return new SteamState();
	}
	
	internal override SteamState StateAtQuality(SteamState[] points, SteamState reference, double value) {
		return SteamSegments.InterpolateVolumeSegmentsByQuality(points, reference.SpecificVolume, value);
	}
}
