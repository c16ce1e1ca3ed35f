using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarSingleInSection that its callers use through the interface.
	/// </summary>
	public interface IRebarSingleInSection
	{
		IRebarSingle Parent { get; set; }
		IPoint3D Location { get; set; }
	}
}
