namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section IColdFormedplSectionCrossSection, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public interface IColdFormedplSectionCrossSection
	{
		double Height { get; set; }

		double Lip { get; set; }

		double Radius { get; set; }

		double Thickness { get; set; }

		double Width { get; set; }
	}
}
