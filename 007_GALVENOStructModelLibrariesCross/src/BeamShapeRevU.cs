namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section BeamShapeRevU, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class BeamShapeRevU
	{
		public double B { get; set; }

		public double H { get; set; }

		public double Tb { get; set; }

		public double Tl { get; set; }

		public double Tr { get; set; }
	}
}
