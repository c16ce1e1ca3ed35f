using PrideZa.CheckbotPlugin.PluginList.Descriptors;

namespace PrideZa.Checkbot.Plugin.Installer
{
	/// <summary>
	/// A plug-in the Checkbot plug-in installer handles: its plug-in list entry and what the run
	/// is to do with it (check whether it is installed, remove it, register it), the way the link
	/// registrars take their check and register switches (SyneLin.PluginReg).
	/// </summary>
	internal interface IPluginRegister
	{
		PluginDescriptor PluginDescriptor { get; set; }
		bool CheckIsInstalled { get; set; }
		bool ShouldRemovePlugin { get; set; }
		bool ShouldRegisterPlugin { get; set; }
	}
}
