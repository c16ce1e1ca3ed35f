namespace PrideZa.ApplicationBase;

/// <summary>
/// Returned by OnStartupAsync; a non-null code skips the creation of the main window.
/// </summary>
public class OnStartupResult
{
	/// <summary>
	/// Gets or sets an exit code to be returned from the Main() method and to be propagated to the calling process. Set
	/// to null to get OS defaults.
	/// </summary>
	public int? OverridenExitCode { get; set; }
}
