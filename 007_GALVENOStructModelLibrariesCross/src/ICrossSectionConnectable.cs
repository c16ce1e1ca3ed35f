using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ICrossSectionConnectable, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public interface ICrossSectionConnectable
	{
		IMaterial Material { get; set; }
	}
}
