namespace DotNetKit
{
	/// <summary>
	/// A licence the signed-in user may use: its organisation, its id and the names shown for it.
	/// </summary>
	public class TeklaLicense
	{
		public string OrganizationId { get; set; }

		public string OrganizationName { get; set; }

		public string LicenseId { get; set; }

		/// <summary>Id of the licence as saved in the launcher settings.</summary>
		public string LicenseNameId { get; set; }

		public string LicenseName { get; set; }

		public string DisplayName { get; set; }
	}
}
