namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section SShapeGeometry, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class SShapeGeometry
	{
		public double Bb { get; set; }

		public double Bt { get; set; }

		public double Bw { get; set; }

		public double H { get; set; }

		public double Tb { get; set; }

		public double Tt { get; set; }
	}
}
