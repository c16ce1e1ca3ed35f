namespace PrideZa.CheckbotPlugin.PluginList.Descriptors
{
	/// <summary>
	/// An entry of the Checkbot host's plug-in list, as the plug-in installer (071) hands it on.
	/// No line of the parts reads a member of it, so it has none.
	/// </summary>
	public class PluginDescriptor
	{
	}
}
