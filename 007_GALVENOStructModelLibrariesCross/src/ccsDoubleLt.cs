namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsDoubleLt, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsDoubleLt
	{
		public double DistaceBetweenProfiles { get; set; }

		public bool MirrorZ { get; set; }
	}
}
