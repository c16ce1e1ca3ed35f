using System.IO;
using GALVENO.Common;
using PrideZa.BimApiLink;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using RobotConnectionLink;
using RobotOM;

namespace RobotPlugin
{
	/// <summary>
	/// The BIM link of the analysis program "Robot": serves the link application of its model
	/// (125's Robot_PrideZa, made by RobotPrideZaClient.PluginFactory) to the connection app that
	/// the hosting starts, in the link's project folder beside the model.
	/// </summary>
	public class PrideZaClient
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("robot.bimlink");

		private readonly IRobotApplication robotApplication;

		public PrideZaClient(IRobotApplication robotApplication)
		{
			this.robotApplication = robotApplication;
		}

		/// <summary>
		/// The link's folder for the model: beside it, named DefaultFileNames.PrideZaDir followed by
		/// the model's name (its trailing commas, dots and spaces cut), as Robot_PrideZa writes its
		/// files there.
		/// </summary>
		public static string GetProjectFolder(RobotProject project)
		{
			char[] charsToTrim = { ',', '.', ' ' };
			string projectName = Path.GetFileNameWithoutExtension(project.FileName).TrimEnd(charsToTrim);
			return Path.Combine(Path.GetDirectoryName(project.FileName), DefaultFileNames.PrideZaDir + projectName);
		}

		/// <summary>
		/// The link to run: the hosting of the factory serves the model's link application to the
		/// connection app (the factory's path) started for the project folder; the progress
		/// messaging is the one the factory's hostings serve.
		/// </summary>
		public IApplicationBimRunnable CreateBimLink(string projectFolder, IBimHostingFactory hostingFactory, IProgressMessaging progressMessaging)
		{
			var factory = new RobotPrideZaClient.PluginFactory(robotApplication);
			return new BimLinkRunnable(factory.Create(), factory.FeaAppName, factory.PrideZaAppPath, projectFolder, hostingFactory, new PluginLogger(ideaLogger));
		}
	}
}
