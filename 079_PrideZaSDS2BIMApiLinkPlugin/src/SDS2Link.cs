using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using DesignData.SDS2.Database;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.Diagnostics;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Plugin;

namespace PrideZa.SDS2BIMApiLinkPlugin
{
	/// <summary>
	/// The link's connection to the job open in the running host (SDS2 starts the plug-in with its
	/// job open).
	/// </summary>
	public class SDS2Connect : IDisposable
	{
		public SDS2Connect(IIdeaLogger logger)
			: this(Job.Current ?? throw new InvalidOperationException("No job is open in SDS2."))
		{
			logger?.LogDebug($"SDS2Connect: job {JobIdentifier}");
		}

		protected SDS2Connect(Job job)
		{
			Job = job;
			JobIdentifier = job.Name;
		}

		public Job Job { get; }

		public string JobIdentifier { get; }

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// The connection to a job opened by its name, for the automated export (the "Agata" test runs).
	/// </summary>
	public class SDS2ConnectAgata : SDS2Connect
	{
		public SDS2ConnectAgata(string projectName) : base(Job.Open(projectName))
		{
		}
	}

	/// <summary>The BIM API link of the host: a CAD link over the job's model.</summary>
	public class SDS2CadBimLink : CadBimLink
	{
		public SDS2CadBimLink(string applicationName, string projectPath) : base(applicationName, projectPath)
		{
		}

		public static BimLink Create(string applicationName, string projectPath)
		{
			return new SDS2CadBimLink(applicationName, projectPath);
		}

		protected override IApplicationBIM CreateApplicationInstance(IPluginLogger pluginLogger, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, IProjectStorage projectStorage, IProject projectAdapter, IBimImporter bimImporter, TaskScheduler taskScheduler)
		{
			return new CadApplication(ApplicationName, pluginLogger, projectAdapter, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler);
		}
	}

	/// <summary>
	/// Starts the link of the job to the connection app: the link's project lies beside the job
	/// (folder "PrideZa" of the job's folder in the jobs directory), the connection app is found
	/// in the installation beside the plug-in.
	/// </summary>
	public class PrideZaClient
	{
		public const string ApplicationName = "SDS2";

		private readonly SDS2Connect connect;

		public PrideZaClient(SDS2Connect connect)
		{
			this.connect = connect;
		}

		public string GetProjectPath() => Path.Combine(Job.JobsDirectory, connect.JobIdentifier, "PrideZa");

		/// <summary>The link's application over the job, for imports without the connection app.</summary>
		public IApplicationBIM GetBimLink(IProgressMessaging progressMessaging) => CreateRunnable(null).Application;

		/// <summary>Runs the link with the connection app until the app ends.</summary>
		public Task Run()
		{
			string appPath = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaCheckbot.exe");
			return CreateRunnable(appPath).Run();
		}

		private IApplicationBimRunnable CreateRunnable(string appPath)
		{
			return SDS2CadBimLink.Create(ApplicationName, GetProjectPath())
				.WithLogger(PrideZa.Diagnostics.PluginAdapter.PluginLogger.GetPluginLogger("sds2.bimapilink"))
				.WithPrideZa(appPath)
				.Create(new Model(new ModelClient(connect.Job)));
		}
	}
}

namespace PrideZa.SDS2BIMApiLinkPlugin
{
	/// <summary>
	/// Progress of the automated export ("Agata" runs): the messages and stages go to the console,
	/// as there is no window.
	/// </summary>
	public class AgataProgressMessaging : IProgressMessaging
	{
		public void SendMessage(MessageSeverity severity, string text)
		{
			Console.WriteLine($"{severity}: {text}");
		}

		public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage message, string details)
		{
			Console.WriteLine($"{severity}: {message} {details}");
		}

		public void SetStage(int stage, int maxStage, string name)
		{
			Console.WriteLine($"Stage {stage}/{maxStage}: {name}");
		}

		public void SetStageProgress(double progress)
		{
		}

		public void HideProgressDialog()
		{
		}
	}
}
