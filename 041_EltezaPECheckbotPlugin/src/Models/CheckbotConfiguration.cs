/*
 * Default configuration returned to the host; its properties have private access, and IOM_Version
 * defaults to 2.
 */
namespace Elteza.PE.Checkbot.Plugin.Models
{
    public class CheckbotConfiguration
    {
        public CheckbotConfiguration()
        {
        }

        int Topology { get; set; }
        int IOM_Version { get; set; } = 2;
        string IconInBase64 { get; set; } = "To be added";
    }
}
