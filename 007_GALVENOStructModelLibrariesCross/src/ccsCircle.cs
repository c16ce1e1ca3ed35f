namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsCircle, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsCircle
	{
		public double ArcDiscrAngle { get; set; }

		public double Diameter { get; set; }
	}
}
