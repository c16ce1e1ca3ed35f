/*
 * Registers the viewer macro and its ribbon tab for one Tekla version, using folder lookups and
 * writers from RegTeklaCBFEM. Without either check flag it first removes earlier plugin macros and
 * ribbons. In LS-check mode it only compares the exe path found in an existing macro with the
 * expected path. Otherwise it writes the macro and the ribbon and reports status through the
 * integration's JSON strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using PrideZa.Diagnostics;

namespace SyneLin.PluginReg
{
	public static class RegTeklaCBFEMPlugin
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.RegTeklaCBFEMPlugin");
		const string ideaCBFemExeName = "PrideZa.TeklaCBFEMPlugin{0}.exe";
		const string TeklaMacro_CHECKBOT_ResName = "SyneLin.PluginReg.TeklaMacro_CHECKBOT.txt";

		const String Idea_Plugin_Detailed_LinkCmdName = "IdeaCBFEM_PLUGIN_DETAILED";
		const String Idea_Plugin_LinkCmdName = "IdeaCBFEM_PLUGIN";

		const String Idea_CHECKBOT_LinkCmdName = "PrideZaViewerPlugin";
		const String StartIdea_CHECKBOT_FileName = "PrideZaViewerPlugin.cs";

		internal static int RegisterTekla(string version, string teklaInstallDir, LinkInstallerIntegration integration)
		{
			var assembly = Assembly.GetExecutingAssembly();
			// The exe name carries the version. For example, version "2021" gives
			// PrideZa.TeklaCBFEMPlugin2021.exe.
			var cbFemExePath = Path.Combine(Path.GetDirectoryName(assembly.Location), String.Format(ideaCBFemExeName, version));
			Console.WriteLine("Registering Tekla v {0}", version);


			integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
			integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

			// ------------------------------------------------------------------------
			// LOCATE TEKLA MACRO DIRECTORY

			List<string> macroModelingDirs = RegTeklaCBFEM.GetTeklaMacrosDirectories(version);

			// With no macro folders both statuses stay 0.
			if (macroModelingDirs.Count == 0)
			{
				ideaLogger.LogDebug("Environment/macro directories doesn't exists => Tekla is not installed on Pc");
				Console.Error.WriteLine("Environment/macro directories doesn't exists => Tekla is not installed on Pc");
				return 0;
			}
			integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

			List<string> ribbonCustomCommandDirs = RegTeklaCBFEM.GetRibbonCustomCommandDirectories(version);
			// Missing ribbon folders are only logged; the install continues and the ribbon step
			// receives an empty list.
			if (ribbonCustomCommandDirs.Count == 0)
			{
				ideaLogger.LogDebug("Environment system/Ribbons/CustomTabs/Modeling directories doesn't exists ");
				Console.Error.WriteLine("Environment system/Ribbons/CustomTabs/Modeling directories doesn't exists ");
			}

			if (!integration.IsCheckAPS && !integration.IsCheckLS)
			{
				try
				{

					// "IdeaCBFEM_PLUGIN*.*" also matches the DETAILED files, so the second pattern
					// covers a superset of the first.
					RegTeklaCBFEM.RemoveFileFromAllDirs(macroModelingDirs, String.Format(@"{0}*.*", Idea_Plugin_Detailed_LinkCmdName));
					RegTeklaCBFEM.RemoveFileFromAllDirs(macroModelingDirs, String.Format(@"{0}*.*", Idea_Plugin_LinkCmdName));
					RegTeklaCBFEM.RemoveOldIdeaRibbons(version);

				}

				catch (Exception exc)
				{
					Console.Error.WriteLine(exc.Message);
					return 0;
				}
			}

			if (integration.IsCheckLS)
			{
				foreach (string dir in macroModelingDirs)
				{
					string startMacro = Path.Combine(dir, StartIdea_CHECKBOT_FileName);
					if (File.Exists(startMacro))
					{
						// Takes the text between the first `FileName = @"` and the next quote and
						// compares it ordinally with the expected path. A difference only in case
						// or separators counts as not linked.
						var cbFemPlugin = GetBetween(File.ReadAllText(startMacro), "FileName = @\"", "\"");
                        if (cbFemExePath == cbFemPlugin)
                        {
							integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
							return 1;
						}

						
					}
				}
				return 0;
			}

			try
			{
				RegTeklaCBFEM.IntegrateMacro(assembly, macroModelingDirs, cbFemExePath, StartIdea_CHECKBOT_FileName, TeklaMacro_CHECKBOT_ResName);
				RegTeklaCBFEM.IntegrateRibbon(assembly, ribbonCustomCommandDirs);

				integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";

			}
			catch (Exception exc)
			{
				// A failure here is printed, yet the method still returns 1 while LS stays 0.
				Console.Error.WriteLine(exc.Message);
			}
			// ------------------------------------------------------------------------


			Console.WriteLine("Done");
			return 1;
		}
		/// <summary>
		/// Example: source `x FileName = @"C:\a.exe";` with start `FileName = @"` and end `"` gives
		/// C:\a.exe. If either marker is absent the result is "".
		/// </summary>
		public static string GetBetween(string strSource, string strStart, string strEnd)
		{
			if (strSource.Contains(strStart) && strSource.Contains(strEnd))
			{
				int Start, End;
				Start = strSource.IndexOf(strStart, 0) + strStart.Length;
				End = strSource.IndexOf(strEnd, Start);

				return strSource.Substring(Start, End - Start);
			}
			else
			{
				return "";
			}
		}
	}

}
