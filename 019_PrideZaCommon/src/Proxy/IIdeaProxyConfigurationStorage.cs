using System;

namespace PrideZa.Common.Proxy
{
	/// <summary>
	/// Loads and saves the proxy settings of the user.
	/// </summary>
	public interface IIdeaProxyConfigurationStorage
	{
		IdeaProxyConfigurationOptions LoadConfigurationOptions();

		/// <summary>Changes the stored settings with the action and saves them.</summary>
		void SaveProxyConfiguration(Action<IIdeaProxyConfigurationOptions> optionsAction);
	}
}
