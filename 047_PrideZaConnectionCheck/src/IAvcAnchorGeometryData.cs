/*
 * Mutable anchor shear geometry held mostly in dictionaries keyed by ISegment3D, some nested under
 * an outer int key. Every property has a setter, so a whole dictionary can be replaced, not only
 * edited.
 */
using System.Collections.Generic;
using PrideZa.ConnectionCheck.GeometricCalculations;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using GALVENO.Geometry3D;

namespace PrideZa.ConnectionCheck;
public interface IAvcAnchorGeometryData
{
	/// <summary>
	/// Three levels: an int key, then a segment, then the ShearBreakoutAreaSegmentAnchorGroup items
	/// for that segment.
	/// </summary>
	public IDictionary<int, IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>>> AvcAreas { get; set; }
	public IDictionary<ISegment3D, double> CaNorm { get; set; }
	public IDictionary<ISegment3D, double> CaPerp { get; set; }
	public IDictionary<ISegment3D, double> CaPerpMax { get; set; }
	public IDictionary<ISegment3D, double> Spacings { get; set; }
	public IDictionary<int, IDictionary<ISegment3D, double>> CaReductionsPerLoadCase { get; set; }

	/// <summary>
	/// These three share the int-then-segment layout used for per-load-case data.
	/// </summary>
	public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseIntegralForces { get; set; }
	public IDictionary<int, IDictionary<ISegment3D, double>> CriticalSegmentsLoadCaseForceAngles { get; set; }
	public IDictionary<int, IDictionary<ISegment3D, double>> GridLoadCaseIntegralForceEccentricities { get; set; }
	public IDictionary<int, IList<ISegment3D>> IsLoadCaseGridTooDistantFromSegment { get; set; }
	public IDictionary<ISegment3D, bool> IsCa1Reduced { get; set; }
}
