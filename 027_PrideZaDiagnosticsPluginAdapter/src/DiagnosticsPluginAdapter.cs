using PrideZa.Diagnostics.Internal;

namespace PrideZa.Diagnostics.PluginAdapter
{
	/// <summary>
	/// Diagnostics settings of an application that runs as a plugin of a host program: given to
	/// IdeaDiagnostics.Init&lt;T&gt;, its log goes to the per-user log folder.
	/// </summary>
	public class DiagnosticsPluginAdapter : IdeaDiagnosticsSettings
	{
	}
}
