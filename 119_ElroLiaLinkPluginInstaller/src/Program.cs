/*
 * Entry point that sets up logging, runs the installer with the command-line arguments and returns
 * 0 when Run succeeds, or 1 when it returns false or throws.
 */
using System;
using PrideZa.Diagnostics;
using PrideZa.LinkPluginInstaller;

namespace ElroLiaLinkPluginInstaller
{
	internal static class Program
	{
		private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("axislinkplugininstaller");

		public static int Main(string[] args)
		{
			// -1 attaches to the parent process's console, if there is one, so log output can also
			// go there.
			bool isConsoleAvailable = Kernel32Native.AttachConsole(-1);
			IdeaDiagnostics.Init(
				logFileName: "AxisLinkPluginInstaller.log", 
				logToConsole: isConsoleAvailable,
				showApplicationTechnicalNameInSentry: true, 
				applicationName: "AxisLinkPluginInstaller");
			logger.LogInformation($"AxisLinkPluginInstaller started");
			try
			{
				var critical = new ElroLiaLinkPluginInstaller();
				if (!critical.Run(args))
				{
					return 1;
				}
				return 0;
			}
			catch (Exception ex)
			{
				logger.LogCritical("Axis link installer failed", ex);
			}
			return 1;
		}
	}
}
