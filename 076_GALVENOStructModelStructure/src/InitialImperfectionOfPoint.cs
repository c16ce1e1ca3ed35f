using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Initial imperfection in a point of the structure.
	/// </summary>
	public class InitialImperfectionOfPoint : ElementBase, IInitialImperfectionOfPoint
	{
		public IPoint3D Point { get; set; }

		public Vector3D Displacement { get; set; }
	}
}
