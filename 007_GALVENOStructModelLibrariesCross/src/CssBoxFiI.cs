namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section CssBoxFiI, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class CssBoxFiI
	{
		public double BottomFlangeThickness { get; set; }

		public double BottomFlangeWidth { get; set; }

		public double Height { get; set; }

		public double UpperFlangeThickness { get; set; }

		public double UpperFlangeWidth { get; set; }

		public double WebDistance { get; set; }

		public double WebThickness { get; set; }
	}
}
