using System.Runtime.InteropServices;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A support along a segment of a member.
	/// </summary>
	[Guid("f3cbb4af-c4f1-48ea-bb8d-70673cf910f4")]
	public interface ILineSupportSegment : ISupportGeneral
	{
		ISegment3D GeoSegment { get; }
		IMatrix44 GetCoordinateSystemMatrix(double position, bool relative);
	}
}
