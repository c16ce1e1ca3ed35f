using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ParamCS, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ParamCS
	{
		public IMaterial Material { get; set; }
	}
}
