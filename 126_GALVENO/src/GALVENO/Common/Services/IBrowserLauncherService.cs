namespace GALVENO.Common.Services
{
	/// <summary>
	/// Cross-platform service for launching URLs in the default browser.
	/// </summary>
	public interface IBrowserLauncherService
	{
		/// <summary>
		/// Opens the specified URL in the default browser.
		/// </summary>
		void OpenUrl(string url);
	}
}
