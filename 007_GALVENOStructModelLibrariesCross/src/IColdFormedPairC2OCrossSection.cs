namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section IColdFormedPairC2OCrossSection, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public interface IColdFormedPairC2OCrossSection
	{
		double Distance { get; set; }

		double Height { get; set; }

		double Lip { get; set; }

		double Lip2 { get; set; }

		double Lip2Angle { get; set; }

		double Radius { get; set; }

		double Thickness { get; set; }

		double Width { get; set; }
	}
}
