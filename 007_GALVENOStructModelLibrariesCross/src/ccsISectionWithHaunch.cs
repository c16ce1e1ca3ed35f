namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsISectionWithHaunch, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsISectionWithHaunch
	{
		public double Bfh { get; set; }

		public double Bh { get; set; }

		public double Bs { get; set; }

		public double H { get; set; }

		public double Tfh { get; set; }

		public double Th { get; set; }

		public double Ts { get; set; }

		public double Tw { get; set; }
	}
}
