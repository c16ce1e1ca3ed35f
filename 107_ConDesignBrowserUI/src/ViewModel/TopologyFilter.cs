namespace ConDesignBrowserUI.ViewModel
{
	/// <summary>
	/// Allows choosing which typologies to browse.
	/// </summary>
	public enum TopologyFilter
	{
		/// <summary>
		/// Only current connection.
		/// </summary>
		Current,
		/// <summary>
		/// Only typologies containing subset of current members.
		/// </summary>
		Selection,
	}
}
