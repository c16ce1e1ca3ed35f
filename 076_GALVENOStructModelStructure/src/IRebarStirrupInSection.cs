using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of RebarStirrupInSection that its callers use through the interface.
	/// </summary>
	public interface IRebarStirrupInSection
	{
		IRebarStirrups Parent { get; set; }
		IPolyLine3D Geometry { get; set; }
	}
}
