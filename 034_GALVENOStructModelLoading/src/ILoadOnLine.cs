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
		int ImpulsDataGroup { get; set; }
		LoadImpulse GetImpulseOnPosition(double relativePosition);
	}
}
