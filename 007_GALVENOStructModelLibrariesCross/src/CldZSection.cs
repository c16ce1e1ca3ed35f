namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section CldZSection, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class CldZSection
	{
		public double Height { get; set; }

		public double Lip { get; set; }

		public bool Mirror { get; set; }

		public double Radius { get; set; }

		public double Thickness { get; set; }

		public double Width { get; set; }
	}
}
