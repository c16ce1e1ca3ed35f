namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsDoubleU, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsDoubleU
	{
		public double DistaceBetweenProfiles { get; set; }
	}
}
