namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsRolledUPar, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsRolledUPar
	{
		public double Depth { get; set; }

		public double FlangeTaper { get; set; }

		public double Rf { get; set; }

		public double Rw { get; set; }

		public double Tf { get; set; }

		public double Tw { get; set; }

		public double Width { get; set; }
	}
}
