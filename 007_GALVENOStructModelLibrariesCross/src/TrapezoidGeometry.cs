namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section TrapezoidGeometry, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class TrapezoidGeometry
	{
		public double Bb { get; set; }

		public double Bt { get; set; }

		public double H { get; set; }
	}
}
