using PrideZa.CheckbotPlugin;

namespace Elteza.PE.Checkbot.Plugin
{
    /// <summary>
    /// The plug-in as the Checkbot host sees it: started through IPlugin.Entrypoint, and asked
    /// for its configuration.
    /// </summary>
    public interface IEltezaCheckbotClient : IPlugin
    {
        Models.CheckbotConfiguration GetConfiguration();
    }
}
