using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The reference curve a tendon source geometry is measured from, with the rotation of its
	/// segments.
	/// </summary>
	[Guid("d5580334-a82c-43d7-885e-9e0d9b84a0a0")]
	public interface ITendonReferenceGeometry : IModelItem
	{
		IPolyLine3D ReferenceCurve { get; }
		IList<double> RotationCurveSegments { get; }
		void CopyTo(ITendonReferenceGeometry to);
	}
}
