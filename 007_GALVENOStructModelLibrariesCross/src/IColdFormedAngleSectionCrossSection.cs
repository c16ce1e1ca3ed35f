namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section IColdFormedAngleSectionCrossSection, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public interface IColdFormedAngleSectionCrossSection
	{
		double Height { get; set; }

		double Radius { get; set; }

		double Thickness { get; set; }

		double Width { get; set; }
	}
}
