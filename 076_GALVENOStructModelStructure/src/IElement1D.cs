using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A 1D element: one segment of a member with its cross-sections at both ends, the
	/// eccentricities of its ends and its rotation about its own axis.
	/// </summary>
	[Guid("6f800394-4a0b-4e32-a8cd-5e35e8d64644")]
	public interface IElement1D : IModelItem
	{
		ISegment3D LineSegment { get; set; }
		ICrossSection CrossSectionBegin { get; set; }
		ICrossSection CrossSectionEnd { get; set; }
		double EccentricityBeginX { get; set; }
		double EccentricityBeginY { get; set; }
		double EccentricityBeginZ { get; set; }
		double EccentricityEndX { get; set; }
		double EccentricityEndY { get; set; }
		double EccentricityEndZ { get; set; }
		double RotationRx { get; set; }
		bool HasEccentricity { get; }
		double GetEccentricityX(double relativePosition);
		double GetEccentricityY(double relativePosition);
		double GetEccentricityZ(double relativePosition);
		IMatrix44 GetLcsOnPosition(double relativePosition);

		/// <summary>
		/// Local system of the element at a relative position of its segment, without the turn by
		/// RotationRx.
		/// </summary>
		IMatrix44 GetLcsOnPositionNoRotation(double relativePosition);
	}
}
