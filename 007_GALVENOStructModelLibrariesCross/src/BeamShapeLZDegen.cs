namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section BeamShapeLZDegen, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class BeamShapeLZDegen
	{
		public double Bn { get; set; }

		public double Bn3 { get; set; }

		public double Hc { get; set; }

		public double Hc2 { get; set; }

		public double Hc3 { get; set; }

		public double Hn { get; set; }

		public double Hn2 { get; set; }

		public double L { get; set; }

		public double R { get; set; }
	}
}
