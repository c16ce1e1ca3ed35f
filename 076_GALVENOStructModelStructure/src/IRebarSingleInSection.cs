using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Rebar belongs to section provides cut line properties related
	/// </summary>
	public interface IRebarSingleInSection
	{
		IRebarSingle Parent { get; set; }
		IPoint3D Location { get; set; }
	}
}
