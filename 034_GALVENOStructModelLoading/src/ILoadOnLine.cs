using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A load along a part of a polyline (between two relative positions), changing linearly from
	/// its begin impulse to its end impulse, with an eccentricity.
	/// </summary>
	[Guid("fc712571-e993-4468-821c-76aac2639a03")]
	public interface ILoadOnLine : IModelItem
	{
		IPolyLine3D GeometryPolyLine { get; set; }
		LoadType Type { get; set; }
		LoadDirection Direction { get; set; }
		double RelativeBeginPosition { get; set; }
		double RelativeEndPosition { get; set; }
		LoadImpulse Bimp { get; set; }
		LoadImpulse Eimp { get; set; }
		double ExY { get; set; }
		double ExZ { get; set; }
		/// <summary>Eccentricity in y at the end of the load (ExY is at its begin).</summary>
		double ExYEnd { get; set; }
		/// <summary>Eccentricity in z at the end of the load (ExZ is at its begin).</summary>
		double ExZEnd { get; set; }
		/// <summary>Whether a global load acts per length of the line or on its projection.</summary>
		LoadProjection LoadProjection { get; set; }
		int ImpulsDataGroup { get; set; }
		LoadImpulse GetImpulseOnPosition(double relativePosition);
		/// <summary>The eccentricity (y, z) at a relative position of the polyline, linear from the begin to the end eccentricity.</summary>
		System.Windows.Vector GetEccOnPosition(double relativePosition);
	}
}
