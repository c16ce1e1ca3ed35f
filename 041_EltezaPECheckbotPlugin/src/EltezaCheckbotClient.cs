/*
 * Entry point the host calls. It builds the plugin from the host's service provider with debug
 * logging on and initializes the browser runtime and WinForms settings. It then blocks in
 * Application.Run until the browser form closes.
 */
using System;
using System.Windows.Forms;

namespace Elteza.PE.Checkbot.Plugin
{
    public class EltezaCheckbotClient : IEltezaCheckbotClient
    {
        public void Entrypoint(IServiceProvider serviceProvider)
        {
            var _plugin = new Plugin(new PluginConfig()
            {
                Debug = true,
                RanFromCheckbot = true,
            }, serviceProvider);

            Program.CefCommonInit();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // WinForms requires the DPI mode to be set before any window is created, which is why
            // it comes before the form is constructed.
            Application.SetHighDpiMode(HighDpiMode.SystemAware);

            Application.Run(new BrowserForm(_plugin));
        }

        public Models.CheckbotConfiguration GetConfiguration()
        {
            return new Models.CheckbotConfiguration();
        }
    }
}
