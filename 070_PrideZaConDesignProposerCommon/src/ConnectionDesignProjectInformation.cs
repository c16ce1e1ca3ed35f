namespace PrideZa.ConDesignProposer.Common
{
	/// <summary>
	/// Links a project to a license and a user by their ids.
	/// </summary>
	public class ConnectionDesignProjectInformation
	{
		/// <summary>
		/// The Id of the License this <see cref="ConnectionDesignProjectInformation"/> is associated with.
		/// </summary>
		public string LicenseId { get; set; }
		/// <summary>
		/// The Id of the User this <see cref="ConnectionDesignProjectInformation"/> is associated with.
		/// </summary>
		public string UserId { get; set; }
	}
}
