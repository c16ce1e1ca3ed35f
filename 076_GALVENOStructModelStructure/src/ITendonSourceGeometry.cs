using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The source geometry of a tendon: the curve it is given by, seen in plan (XY) and in
	/// elevation (XZ), and the 3D curve made of them.
	/// </summary>
	[Guid("e6ff0519-d5b0-4317-a436-968f733a54dd")]
	public interface ITendonSourceGeometry : IModelItem
	{
		IPolyLine3D SourceCurve { get; }
		IPolyLine2D CurveXY { get; }
		IPolyLine2D CurveXZ { get; }
		bool IsValid { get; }
		void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry);
		IPoint3D GetPointOnPosition(double position);
	}
}
