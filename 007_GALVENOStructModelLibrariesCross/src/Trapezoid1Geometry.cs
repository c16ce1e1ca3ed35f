namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section Trapezoid1Geometry, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class Trapezoid1Geometry
	{
		public double Bb { get; set; }

		public double Bt { get; set; }

		public double H { get; set; }
	}
}
