using System.Collections.Generic;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using GALVENO.Geometry3D;

namespace PrideZa.ConnectionCheck;
/// <summary>
/// One BlowOutAnchorsData per ISegment3D, settable as a whole dictionary.
/// </summary>
public interface IBlowOutGeometryData
{
	public IDictionary<ISegment3D, BlowOutAnchorsData> BlowOutAnchorsData {get;set;}
}
