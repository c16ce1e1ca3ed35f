using DraneNia.ThirdParty.SDK.Services.Utils;
using System.Diagnostics;
using System.IO;

namespace DraneNia.ThirdParty.SDK.Commands.Registration
{
    /// <summary>
    /// Starts the Tortetra Engineer executable with the project as its argument, in the
    /// executable's folder. Registration afterwards looks for the session folders Tortetra
    /// Engineer makes in its temp folder.
    /// </summary>
    internal sealed class TortetraLauncherService : ITortetraLauncherService
    {
        private readonly IProcessService processService;

        internal TortetraLauncherService(IProcessService processService)
        {
            this.processService = processService;
        }

        public void LaunchTortetraEngineer(string tortetraEngineerTempFolder, string tortetraExecutablePath, string esaProject)
        {
            processService.Start(new ProcessStartInfo
            {
                FileName = tortetraExecutablePath,
                Arguments = string.IsNullOrWhiteSpace(esaProject) ? string.Empty : "\"" + esaProject + "\"",
                WorkingDirectory = Path.GetDirectoryName(tortetraExecutablePath),
                UseShellExecute = false
            });
        }
    }
}
