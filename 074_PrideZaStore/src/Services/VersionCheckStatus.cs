namespace PrideZa.Store.Services
{
	/// <summary>
	/// Result of IProjectService.CheckProjectVersion (no value is named by a caller).
	/// </summary>
	public enum VersionCheckStatus
	{
	}
}
