using System.Runtime.InteropServices;
namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A point that lies on a polyline at a position measured along it.
	/// </summary>
	[Guid("C4197F36-CB80-48E3-A691-82BF950B3686")]
	public interface IPointOnLine : IPoint3D
	{
		IPolyLine3D PolyLine { get; set; }

		/// <summary>Position along the polyline: relative (0 to 1) or a length, from its start or its end.</summary>
		double Position { get; set; }

		bool IsRelative { get; set; }

		bool IsFromStart { get; set; }

		/// <summary>Position as a part of the length (0 to 1) from the start.</summary>
		double RelativePositionFromStart { get; }

		/// <summary>Position as a length from the start.</summary>
		double AbsolutePositionFromStart { get; }

		/// <summary>Marks the point changed, so it is stored at the next commit.</summary>
		void Modify();
	}
}
