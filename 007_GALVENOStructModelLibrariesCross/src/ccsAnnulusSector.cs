namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsAnnulusSector, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsAnnulusSector
	{
		public double Angle1 { get; set; }

		public double Angle2 { get; set; }

		public double ArcDiscrAngle { get; set; }

		public double Radius { get; set; }

		public double Thickness { get; set; }
	}
}
