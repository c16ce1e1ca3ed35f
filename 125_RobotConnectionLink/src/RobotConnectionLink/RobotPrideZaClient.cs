/*
 * Provides the plugin side for the host: PluginFactory reports the FEA application name and an
 * executable path beside this assembly, and wraps the host application for the BIM plugin. The
 * static constructor registers an assembly resolver and starts diagnostics logging once. When no
 * client is stored, GetClient builds a client for the host and runs a BIM link over gRPC for the
 * project folder. On the exit status the handler detaches from the hosting, raises OnClose and
 * clears the static client.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using PrideZa.Public.Tools;
using RobotOM;
using RobotPlugin;
using System;
using System.IO;
using System.Reflection;

namespace RobotConnectionLink
{
	public class RobotPrideZaClient
	{
		public class PluginFactory : IBIMPluginFactory
		{
			private IRobotApplication robot_app;

			public string FeaAppName => "RSA";

			/// <summary>
			/// The executable is expected in the same folder as this assembly.
			/// </summary>
			public string PrideZaAppPath => Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaCheckbot.exe");

			public PluginFactory(IRobotApplication robot_app)
			{
				this.robot_app = robot_app;
			}

			public IApplicationBIM Create()
			{
				return new Robot_PrideZa(robot_app);
			}
		}

		private static RobotPrideZaClient client = null;

		private static readonly IIdeaLogger ideaLogger;

		private IBIMPluginHosting feaAppHosting;

		public event EventHandler OnClose;

		static RobotPrideZaClient()
		{
			ideaLogger = IdeaDiagnostics.GetLogger("RobotConnectionLink");
			AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.Domain_AssemblyResolve;
			// Runs once, before the first use of any static member, so logging is set up before
			// GetClient runs.
			IdeaDiagnostics.Init("IdeaRobotPlugin.log", false, null, false, "IdeaRobotPlugin");
		}

		public static RobotPrideZaClient GetClient(IRobotApplication iapp)
		{
			if (client == null)
			{
				PrideZaClient prideZaClient = new PrideZaClient(iapp);
				GrpcBimHostingFactory feaHostingFactory = new GrpcBimHostingFactory();
				prideZaClient.CreateBimLink(PrideZaClient.GetProjectFolder(iapp.Project), feaHostingFactory, feaHostingFactory.InitGrpcClient(new PluginLogger(ideaLogger))).Run();
			}
			return client;
		}

		public static string GetMenuText(int cmd_Id)
		{
			// Command 1 and command 2 have menu labels; any other id gives an empty string.
			return cmd_Id switch
			{
				1 => "PrideZa Checkbot", 
				2 => "Beam", 
				_ => "", 
			};
		}

		private void PrideZappStatusChanged(object sender, ISEventArgs e)
		{
			// Only the Exited status is handled. Unsubscribing before dropping the hosting
			// releases the handler, and clearing the static client lets the next GetClient start a
			// new link.
			if (e.Status == AppStatus.Exited)
			{
				feaAppHosting.AppStatusChanged -= PrideZappStatusChanged;
				feaAppHosting = null;
				this.OnClose?.Invoke(this, new EventArgs());
				client = null;
			}
		}
	}
}
