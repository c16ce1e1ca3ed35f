using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A hook at the end of a bar.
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
