/*
 * Command-line entry point: Main reads an option from args[0] and an optional -VER: value from
 * args[1]. It calls the matching Reg* class with one shared LinkInstallerIntegration. When LS or
 * APS was passed, it prints that object's status fragments as a JSON array. Logging is started in
 * Main and disposed by the ProcessExit handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using System.Text;

namespace SyneLin.PluginReg
{
	internal static class Program
	{
		private static IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("plugReg.app");
		private static IDisposable ideaDiagnostics;

		/// <summary>
		/// Compared with ordinal Equals to args[0] after ToUpper, so -as selects the same branch as
		/// -AS.
		/// </summary>
		private static readonly string AdvanceSteelParName = "-AS";
		private static readonly string TeklaParName = "-TEKLA";
		private static readonly string VersionParName = "-VER:";
		private static readonly string RevitParName = "-REVIT";
		private static readonly string SDS2ParName = "-SDS2";

		private static readonly string AdvanceSteelRemoveParName = "-AS_RM";
		private static readonly string RevitRemoveParName = "-REVIT_RM";



		/// <summary>
		/// Also runs after the early return in Main, and it logs exit code 0 whatever Main returns.
		/// </summary>
		private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
		{
			ideaLogger.LogEventInformation(new ApplicationExitedEvent(0));
			ideaDiagnostics.Dispose();
			ideaDiagnostics = null;
		}

		private static int Main(string[] args)
		{
			AppDomain.CurrentDomain.ProcessExit += CurrentDomain_ProcessExit;

			ideaDiagnostics = IdeaDiagnostics.Init("IdeaPluginRegister.log", false, "<sentry-dsn>", true, "Idea Plug in Registration", "plugReg", false);
			ideaLogger.LogEventInformation(new ApplicationStartedEvent());

			int retVal = 0;

			LinkInstallerIntegration integration = new LinkInstallerIntegration();

			try
			{
				if (args.Length < 1)
				{
					ideaLogger.LogError("No argument pass in to link registration");
					Console.WriteLine("No argument");
					return 0;
				}

				// LS and APS count at any position; FirstOrDefault gives null when absent, which
				// reads as false.
				integration.IsCheckLS = !string.IsNullOrEmpty(args.FirstOrDefault(v => v.Equals("LS", StringComparison.CurrentCultureIgnoreCase)));
				integration.IsCheckAPS = !string.IsNullOrEmpty(args.FirstOrDefault(v => v.Equals("APS", StringComparison.CurrentCultureIgnoreCase)));

				ideaLogger.LogDebug("IsCheckLS " + integration.IsCheckLS);
				ideaLogger.LogDebug("IsCheckAPS " + integration.IsCheckAPS);

				string arg = args[0].ToUpper();

				string versionPar = string.Empty;

				// Only args[1] can carry a version: " -VER:2024" trims to "-VER:2024" and yields
				// 2024; anything else there, such as LS, leaves the version empty.
				if (args.Length > 1)
				{
					string parStr = args[1].Trim();
					if (parStr.StartsWith(VersionParName, StringComparison.InvariantCultureIgnoreCase))
					{
						versionPar = parStr.Substring(VersionParName.Length, parStr.Length - VersionParName.Length);
					}
				}

				ideaLogger.LogDebug("arg app " + arg);
				ideaLogger.LogDebug("arg version " + versionPar);

				if (arg.Equals(AdvanceSteelParName))
				{
					if (string.IsNullOrEmpty(versionPar))
					{
						// RegisterAS finds no branch for 2016, so this default ends at its
						// not-installed message with 0.
						versionPar = "2016";
					}

					retVal = RegAutodeskAS.RegisterAS(versionPar, integration);
				}
				else if (arg.Equals(AdvanceSteelRemoveParName))
				{
					if (string.IsNullOrWhiteSpace(versionPar))
					{
						//remove all versions. This is called by uninstaller
						List<string> versionLst = GetASVersionList();

						// Each call resets the shared fragments, so the printed JSON and retVal
						// reflect only the last version, 2025.
						foreach (string item in versionLst)
						{
							retVal = RegAutodeskAS.UnRegisterAS(item, integration);
						}
					}
					else
					{
						retVal = RegAutodeskAS.UnRegisterAS(versionPar, integration);
					}
				}

				else if (arg.Equals(TeklaParName))
				{
					retVal = RegTeklaCBFEM.RegisterTekla(versionPar, integration);
				}
				else if (arg.Equals(RevitParName))
				{
					retVal = RegRevit.RegisterRevitDesktop(versionPar, integration);
				}
				else if (arg.Equals(RevitRemoveParName))
				{
					retVal = RegRevit.UnRegisterRevitDesktop(versionPar, integration);
				}
				else if (arg.Equals(SDS2ParName))
				{
					retVal = RegSDS2.RegisterSDS2(versionPar, integration);
				}
				else
				{
					Console.Error.WriteLine("Invalid argument");
				}
			}
			catch (Exception ex)
			{
				// Errors such as FileNotFoundException from the DLL search are only printed;
				// retVal keeps its value and the status block below still runs.
				Console.Error.WriteLine(ex.Message);
			}

			if (integration.IsCheckLS || integration.IsCheckAPS)
			{
				// APS comes first, and the comma appears only when both fragments are non-empty,
				// for example [{"Key": "APS", "Value": 1},{"Key": "LS", "Value": 0}].
				StringBuilder sb = new StringBuilder();
				sb.Append("[");
				if (!string.IsNullOrEmpty(integration.ReturnAPS))
				{
					sb.Append(integration.ReturnAPS);
				}
				if (!string.IsNullOrEmpty(integration.ReturnLS))
				{
					if (!string.IsNullOrEmpty(integration.ReturnAPS))
					{
						sb.Append(",");
					}

					sb.Append(integration.ReturnLS);
				}
				sb.Append("]");
				Console.WriteLine(sb.ToString());
			}

			return retVal;
		}

		/// <summary>
		/// Versions tried when removing without a version. Each goes through UnRegisterAS, which
		/// handles only 2020 to 2025; the rest just print a message.
		/// </summary>
		private static List<string> GetASVersionList()
		{
			List<string> versionLst = new List<string>
			{
				"2016",
				"2017",
				"2018",
				"2019",
				"2019B",
				"2020",
				"2021",
				"2022",
				"2023",
				"2024",
				"2025",
			};

			return versionLst;
		}
	}
}
