/*
 * Launches the external connector executable for a set of communicator settings. Start first
 * writes the settings as JSON to a path derived from them, then starts the connector executable
 * from the given folder. The JSON path is the only command-line argument, wrapped in quotes, and
 * the same folder is the working directory. The settings file is written before the process
 * starts, so it already exists when the connector launches. The two-argument overload always asks
 * for a hidden window.
 */
using System.Diagnostics;
using System.IO;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.Business.Implementation.Services.Utils;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Services.Utils;

namespace DraneNia.ThirdParty.Business.Implementation.Services.EndPoint
{
    internal sealed class ThirdPartyConnectorStarter : IThirdPartyConnectorStarter
    {
        private readonly IJsonService apiConfigMaker;
        private readonly IEndPointPathMaker pathMaker;
        private readonly IThirdPartyConstants constants;

        private readonly IEventService eventService;

        private readonly IProcessService processService;

        public ThirdPartyConnectorStarter(IJsonService apiConfigMaker, IEndPointPathMaker pathMaker, IThirdPartyConstants constants, IEventService eventService, IProcessService processService)
        {
            this.apiConfigMaker = apiConfigMaker;
            this.pathMaker = pathMaker;
            this.constants = constants;
            this.eventService = eventService;
            this.processService = processService;
        }

        public Process Start(ApiCommunicatorSettings config, string thirdPartyDllFullPath, bool shouldHideWindow)
        {
            this.eventService.Publish(LogEvent.Trace("-"));

            // The settings file location comes from the settings themselves, and that same path is
            // what the connector receives as its argument.
            string configPath = this.pathMaker.DeterminePathForConnectorSettings(config);
            this.apiConfigMaker.WriteJson(configPath, config);

            // The executable name comes from the constants service and is joined to the given
            // folder.
            var startInfo = new ProcessStartInfo
            {
                FileName = Path.Combine(thirdPartyDllFullPath, this.constants.ThirdPartyConnectorExeFileName),
                Arguments = this.EscapeArgumentsString(configPath),
                WindowStyle = shouldHideWindow ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal,
                WorkingDirectory = thirdPartyDllFullPath
            };

            this.eventService.Publish(LogEvent.Info($"Starting {startInfo.FileName} with arguments {startInfo.Arguments}"));

            // Returns the process as soon as it is launched; nothing here waits for it or checks
            // that it stays alive.
            return this.processService.Start(startInfo);
        }

        public Process Start(ApiCommunicatorSettings settings, string thirdPartyConnectorExecutableFolder)
        {
            // By default, third party connector shall be hidden
            return this.Start(settings, thirdPartyConnectorExecutableFolder, true);
        }

        private string EscapeArgumentsString(string inputJsonPath)
        {
            // Quoting keeps a path with spaces as one argument, e.g. C:\Temp Dir\cfg.json becomes
            // "C:\Temp Dir\cfg.json".
            return "\"" + inputJsonPath + "\"";
        }
    }
}
