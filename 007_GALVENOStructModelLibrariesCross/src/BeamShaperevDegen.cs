namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section BeamShaperevDegen, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class BeamShaperevDegen
	{
		public double Bbf { get; set; }

		public double Btf { get; set; }

		public double Bw { get; set; }

		public double H { get; set; }

		public double Hbf { get; set; }

		public double Hbfh { get; set; }

		public double Htfh { get; set; }
	}
}
