using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using IdeaStaadProPlugin.Importers;
using PrideZa.BimApiLink;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Plugin;

namespace IdeaStaadProPlugin
{
	/// <summary>
	/// Links the running STAAD.Pro to the connection app: attaches to STAAD's automation object,
	/// builds the link over its model (project folder "PrideZa-&lt;model name&gt;" beside the
	/// model) and runs it until the app ends.
	/// </summary>
	internal static class PrideZaClient
	{
		public const string ApplicationName = "STAAD.Pro";

		private const string ProgId = "StaadPro.OpenSTAAD";

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ideastaadproplugin.client");

		public static void Start()
		{
			ideaLogger.LogInformation("Attaching to " + ProgId);
			dynamic openStaad = Marshal.GetActiveObject(ProgId);
			var hostingFactory = new GrpcBimHostingFactory();
			IProgressMessaging messaging = hostingFactory.InitGrpcClient(new PluginLogger(ideaLogger));
			CreateBimLink(openStaad, hostingFactory, GetProjectFolder(openStaad), messaging).Run().WaitForAwaiterResultOnNonUiThread();
		}

		/// <summary>
		/// The link over the STAAD model, its importers made for the model's axes and units.
		/// </summary>
		public static IApplicationBimRunnable CreateBimLink(object openStaad, IBimHostingFactory hostingFactory, string projectFolder, IProgressMessaging messaging)
		{
			dynamic staad = openStaad;
			IImportContext context = new ImportContext(staad);
			return new StaadBimLink(ApplicationName, projectFolder)
				.WithBimHostingFactory(hostingFactory)
				.WithPrideZa(GetCheckbotLocation())
				.WithLogger(new PluginLogger(ideaLogger))
				.WithImporters(x => x
					.RegisterImporter(new NodeImporter(context, staad))
					.RegisterImporter(new MemberImporter(context, staad))
					.RegisterImporter(new CrossSectionImporter(context, staad))
					.RegisterImporter(new MaterialImporter())
					.RegisterImporter(new LoadCaseImporter(staad))
					.RegisterImporter(new LoadGroupImporter())
					.RegisterImporter(new LoadCombinationImporter(staad)))
				.Create(new Model(staad));
		}

		/// <summary>
		/// "PrideZa-&lt;model name&gt;" beside the STAAD file.
		/// </summary>
		public static string GetProjectFolder(dynamic openStaad)
		{
			object fileName = null;
			openStaad.GetSTAADFile(ref fileName, true);
			string path = (string)fileName ?? throw new InvalidOperationException("STAAD.Pro has no model open.");
			return Path.Combine(Path.GetDirectoryName(path), "PrideZa-" + Path.GetFileNameWithoutExtension(path));
		}

		private static string GetCheckbotLocation()
		{
			return NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaCheckbot.exe");
		}
	}
}
