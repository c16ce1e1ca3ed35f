using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarHookBase that its callers use through the interface.
	/// </summary>
	public interface IRebarHookBase
	{
		Vector3D AxisY { get; set; }
		bool Reverse { get; set; }
		double AngleX { get; }
		double TranslateX { get; }
		IRebarHookBase DeepClone();
	}
}
