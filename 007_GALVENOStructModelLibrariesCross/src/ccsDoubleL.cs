namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsDoubleL, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsDoubleL
	{
		public double DistaceBetweenProfiles { get; set; }
	}
}
