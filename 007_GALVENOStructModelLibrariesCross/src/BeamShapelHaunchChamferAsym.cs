namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section BeamShapelHaunchChamferAsym, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class BeamShapelHaunchChamferAsym
	{
		public double Bbf { get; set; }

		public double Btf { get; set; }

		public double Btfl { get; set; }

		public double Btfr { get; set; }

		public double Bw { get; set; }

		public double Bwh { get; set; }

		public double H { get; set; }

		public double Hbf { get; set; }

		public double Hbfh { get; set; }

		public double Htf { get; set; }

		public double Htfh { get; set; }
	}
}
