/*
 * Flags that turn on debug file logging and choose whether host services are used.
 */
namespace Elteza.PE.Checkbot.Plugin
{
    public class PluginConfig
    {
        public bool Debug { get; set; }
        public bool RanFromCheckbot { get; set; }
    }
}
