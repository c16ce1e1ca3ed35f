/*
 * Holds an optional plugin descriptor and three settable flags that meet the IPluginRegister
 * contract.
 */
using PrideZa.CheckbotPlugin.PluginList.Descriptors;

namespace PrideZa.Checkbot.Plugin.Installer.Plugins
{
	internal partial class EltezaProfisPlugin : IPluginRegister
	{
		/// <summary>
		/// Nullable, so it stays null until a caller assigns a descriptor.
		/// </summary>
		public PluginDescriptor? PluginDescriptor { get; set; }
		public bool CheckIsInstalled { get; set; }
		public bool ShouldRemovePlugin { get; set; }
		public bool ShouldRegisterPlugin { get; set; }
	}
}
