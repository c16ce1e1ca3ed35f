namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsDoubleUo, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsDoubleUo
	{
		public double DistaceBetweenProfiles { get; set; }
	}
}
