using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using PrideZa.AdvanceSteelBIMApiLinkPlugin.Importers;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Plugin;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	/// <summary>
	/// Starts the link of the open drawing: the link's project lies beside the drawing (its path
	/// without the extension), the connection app is found in the installation beside the add-in;
	/// the link imports the connections with the connection importer.
	/// </summary>
	public class PrideZaClient
	{
		public const string ApplicationName = "AdvanceSteel";

		/// <summary>The project path of the open drawing: its folder and name without the extension.</summary>
		public string GetProjectPath()
		{
			string drawing = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Name;
			return Path.Combine(Path.GetDirectoryName(drawing), Path.GetFileNameWithoutExtension(drawing));
		}

		/// <summary>The link's application over the drawing, for imports without the connection app.</summary>
		public IApplicationBIM GetBimLink(IProgressMessaging progressMessaging) => CreateRunnable(null).Application;

		/// <summary>Runs the link with the connection app until the app ends.</summary>
		public Task Run()
		{
			string appPath = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaCheckbot.exe");
			return CreateRunnable(appPath).Run();
		}

		private IApplicationBimRunnable CreateRunnable(string appPath)
		{
			var modelClient = new ModelClient();
			return AsCadBimLink.Create(ApplicationName, GetProjectPath())
				.WithLogger(PrideZa.Diagnostics.PluginAdapter.PluginLogger.GetPluginLogger("as.bimapilink"))
				.WithPrideZa(appPath)
				.WithImporters(importers => importers.RegisterImporter<IAlnoRixPoint>(new ConnectionImporter(modelClient)))
				.Create(new Model(modelClient));
		}
	}
}
