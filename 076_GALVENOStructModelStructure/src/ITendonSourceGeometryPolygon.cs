using System.ComponentModel;
using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// One view of a tendon given by a polygon: its points, each at a horizontal position with a
	/// vertical distance from a surface of the member, and the curve through them.
	/// </summary>
	public interface ITendonSourceGeometryPolygon : INotifyPropertyChanged
	{
		IPolyLine2D Curve { get; }
		bool IsValid { get; }
		ITendonReferenceGeometry ReferenceGeometry { get; set; }
		bool CreateFromPolygon(IPolygon2D polygon, VerticalDistanceFrom defaultVerticalDistanceFrom);
		void CopyTo(ITendonSourceGeometryPolygon to);
		void Reset();
	}
}
