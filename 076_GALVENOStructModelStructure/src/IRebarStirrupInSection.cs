using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// One stirrup cut by a section: its geometry, owning stirrup set, distance to the section and
	/// tangent at the cut.
	/// </summary>
	public interface IRebarStirrupInSection
	{
		IRebarStirrups Parent { get; set; }
		IPolyLine3D Geometry { get; set; }
	}
}
