namespace GALVENO.StructModel.Libraries.CrossSection
{
	/// <summary>
	/// The parameters of the parametric cross-section ccsDoubleLu, by the names the section's
	/// description template binds (lengths in m, angles in rad).
	/// </summary>
	public class ccsDoubleLu
	{
		public double DistaceBetweenProfiles { get; set; }

		public bool MirrorZ { get; set; }
	}
}
