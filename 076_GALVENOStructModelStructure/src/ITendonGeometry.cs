using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The geometry of a tendon: its source and reference geometry and the final 3D polylines made of them.
	/// </summary>
	public interface ITendonGeometry
	{
		ITendonSourceGeometry SourceGeometry { get; set; }
		ITendonReferenceGeometry ReferenceGeometry { get; set; }
		IList<IPolyLine3D> FinalGeometry { get; }
		bool IsValid { get; }
		IPoint3D GetPointOnPosition(double position, bool right);
	}
}
