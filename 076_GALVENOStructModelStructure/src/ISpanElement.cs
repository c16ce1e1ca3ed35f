using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// An element of a member as split by its spans: the segment, the cross-sections at both ends
	/// and the eccentricities of the ends.
	/// </summary>
	public interface ISpanElement
	{
		int Id { get; }
		ISegment3D LineSegment { get; }
		ICrossSection CrossSectionBegin { get; }
		ICrossSection CrossSectionEnd { get; }
		double EccentricityBeginX { get; }
		double EccentricityBeginY { get; }
		double EccentricityBeginZ { get; }
		double EccentricityEndX { get; }
		double EccentricityEndY { get; }
		double EccentricityEndZ { get; }
	}
}
