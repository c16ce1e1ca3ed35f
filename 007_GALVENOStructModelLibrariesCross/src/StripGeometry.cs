namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section StripGeometry, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class StripGeometry
	{
		public double Height { get; set; }

		public double Width { get; set; }
	}
}
