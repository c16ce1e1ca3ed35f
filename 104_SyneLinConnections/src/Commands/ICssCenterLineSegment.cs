using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;

namespace SyneLin.Connections
{
	/// <summary>
	/// A segment of a cross-section's centre line: the plate strip of the section it stands for
	/// (its role, thickness, material and 2D geometry).
	/// </summary>
	public interface ICssCenterLineSegment
	{
		/// <summary>Role of the segment; the plate made from it takes the matching part type.</summary>
		CenterLineSegmentType SegmentType { get; set; }

		/// <summary>Kind of section the segment belongs to.</summary>
		CrossSectionType Type { get; }

		double Thickness { get; }

		/// <summary>Material of the segment; null takes the member's.</summary>
		IMaterial Material { get; }

		/// <summary>The segment's centre line in the section plane.</summary>
		IPolyLine2D Geometry { get; set; }

		/// <summary>Number of the segment among the segments of its part type (from 1).</summary>
		int NumberInChamferSection { get; set; }

		/// <summary>Part type of the plate made from the segment.</summary>
		SyneLin.Connections.Data.ConnectionPartType ConnectionPartType();

		/// <summary>Replaces the segment's centre line.</summary>
		void SetLineArc2D(IPolyLine2D geometry);
	}
}
