using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Results;
using PrideZa.BimImporter;
using PrideZa.Plugin;

namespace PrideZa.BimApiLink
{
	/// <summary>
	/// Makes the link of a program for a project folder.
	/// </summary>
	public interface IBimLinkFactory
	{
		BimLink Create(string applicationName, string checkbotProjectPath);
	}

	/// <summary>
	/// A link ready to run: the application and the hosting that serves it to the connection app.
	/// </summary>
	public interface IApplicationBimRunnable
	{
		IApplicationBIM Application { get; }

		/// <summary>
		/// Starts the connection app and serves it the link until it ends.
		/// </summary>
		Task Run();
	}

	/// <summary>
	/// The link of a program, set up step by step: its importers and results importers, hooks,
	/// logger, the connection app and the hosting; Create makes it for the program's model.
	/// The link's project (the items' open-model ids) is kept in the project folder.
	/// </summary>
	public abstract class BimLink
	{
		/// <summary>
		/// File of the link's project in the project folder.
		/// </summary>
		public const string ProjectFileName = "BimApiLinkProject.json";

		protected BimLink(string applicationName, string projectPath)
		{
			ApplicationName = applicationName;
			ProjectPath = projectPath;
		}

		public string ApplicationName { get; }

		public string ProjectPath { get; }

		protected IPluginLogger Logger { get; private set; }

		protected IBimHostingFactory BimHostingFactory { get; private set; }

		/// <summary>
		/// Path of the connection app.
		/// </summary>
		protected string PrideZaPath { get; private set; }

		protected ImportersConfiguration Importers { get; } = new ImportersConfiguration();

		protected ResultsImportersConfiguration ResultsImporters { get; } = new ResultsImportersConfiguration();

		protected IImporterHook ImporterHook { get; private set; } = new NullImporterHook();

		protected IPluginHook PluginHook { get; private set; } = new NullPluginHook();

		protected IScopeHook ScopeHook { get; private set; } = new NullScopeHook();

		protected IBimUserDataSource UserDataSource { get; private set; } = new BimUserDataSource();

		protected TaskScheduler TaskScheduler { get; private set; } = TaskScheduler.Default;

		public BimLink WithLogger(IPluginLogger logger)
		{
			Logger = logger;
			return this;
		}

		public BimLink WithBimHostingFactory(IBimHostingFactory bimHostingFactory)
		{
			BimHostingFactory = bimHostingFactory;
			return this;
		}

		/// <summary>
		/// The connection app the link starts.
		/// </summary>
		public BimLink WithPrideZa(string prideZaPath)
		{
			PrideZaPath = prideZaPath;
			return this;
		}

		public BimLink WithImporters(Action<ImportersConfiguration> configure)
		{
			configure(Importers);
			return this;
		}

		public BimLink WithResultsImporters(Action<ResultsImportersConfiguration> configure)
		{
			configure(ResultsImporters);
			return this;
		}

		public BimLink WithImporterHook(IImporterHook hook)
		{
			ImporterHook = hook ?? new NullImporterHook();
			return this;
		}

		public BimLink WithPluginHook(IPluginHook hook)
		{
			PluginHook = hook ?? new NullPluginHook();
			return this;
		}

		public BimLink WithScopeHook(IScopeHook hook)
		{
			ScopeHook = hook ?? new NullScopeHook();
			return this;
		}

		public BimLink WithUserDataSource(IBimUserDataSource userDataSource)
		{
			UserDataSource = userDataSource ?? new BimUserDataSource();
			return this;
		}

		/// <summary>
		/// The scheduler the imports run on (the program's thread, where its API must be called).
		/// </summary>
		public BimLink WithTaskScheduler(TaskScheduler taskScheduler)
		{
			TaskScheduler = taskScheduler ?? TaskScheduler.Default;
			return this;
		}

		/// <summary>
		/// The link over the program's model.
		/// </summary>
		public IApplicationBimRunnable Create(IIdeaCompatibleModel model)
		{
			if (model == null)
			{
				throw new ArgumentNullException(nameof(model));
			}
			var bimApiImporter = new BimApiImporter(Importers, ImporterHook, Logger);
			var project = new Project(bimApiImporter);
			var projectStorage = new JsonProjectStorage(project, Path.Combine(ProjectPath ?? Environment.CurrentDirectory, ProjectFileName));
			var bimImporter = new BimImporter.BimImporter(model, project, bimApiImporter, ResultsImporters, Logger);
			IApplicationBIM application = CreateApplication(model, bimApiImporter, projectStorage, project, bimImporter);
			return new BimLinkRunnable(application, ApplicationName, PrideZaPath, ProjectPath, BimHostingFactory ?? new GrpcBimHostingFactory(), Logger);
		}

		protected abstract IApplicationBIM CreateApplication(IIdeaCompatibleModel model, IBimApiImporter bimApiImporter, IProjectStorage projectStorage, IProject project, IBimImporter bimImporter);
	}

	/// <summary>
	/// Link of an analysis program.
	/// </summary>
	public abstract class FeaBimLink : BimLink
	{
		protected FeaBimLink(string applicationName, string projectPath) : base(applicationName, projectPath)
		{
		}

		protected override IApplicationBIM CreateApplication(IIdeaCompatibleModel model, IBimApiImporter bimApiImporter, IProjectStorage projectStorage, IProject project, IBimImporter bimImporter)
		{
			if (!(model is IFeaModel feaModel))
			{
				throw new ArgumentException("The link of an analysis program needs an IFeaModel.", nameof(model));
			}
			return CreateAppBim(Logger, bimApiImporter, PluginHook, ScopeHook, UserDataSource, TaskScheduler, projectStorage, project, bimImporter, feaModel);
		}

		protected virtual IApplicationBIM CreateAppBim(IPluginLogger logger, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler, IProjectStorage projectStorage, IProject projectAdapter, IBimImporter bimImporter, IFeaModel model, bool highlightSelection = true)
		{
			return new FeaApplication(ApplicationName, logger, projectAdapter, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler, highlightSelection);
		}
	}

	/// <summary>
	/// Link of a CAD program.
	/// </summary>
	public abstract class CadBimLink : BimLink
	{
		protected CadBimLink(string applicationName, string projectPath) : base(applicationName, projectPath)
		{
		}

		protected override IApplicationBIM CreateApplication(IIdeaCompatibleModel model, IBimApiImporter bimApiImporter, IProjectStorage projectStorage, IProject project, IBimImporter bimImporter)
		{
			return CreateApplicationInstance(Logger, bimApiImporter, PluginHook, ScopeHook, UserDataSource, projectStorage, project, bimImporter, TaskScheduler);
		}

		protected abstract IApplicationBIM CreateApplicationInstance(IPluginLogger pluginLogger, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, IProjectStorage projectStorage, IProject projectAdapter, IBimImporter bimImporter, TaskScheduler taskScheduler);
	}

	/// <summary>
	/// Runs a link: its hosting starts the connection app (id: this process's id; working
	/// folder: the link's project folder) and serves the application until the app ends.
	/// </summary>
	public class BimLinkRunnable : IApplicationBimRunnable
	{
		private readonly string applicationName;
		private readonly string prideZaPath;
		private readonly string projectPath;
		private readonly IBimHostingFactory hostingFactory;
		private readonly IPluginLogger logger;

		public BimLinkRunnable(IApplicationBIM application, string applicationName, string prideZaPath, string projectPath, IBimHostingFactory hostingFactory, IPluginLogger logger)
		{
			Application = application;
			this.applicationName = applicationName;
			this.prideZaPath = prideZaPath;
			this.projectPath = projectPath;
			this.hostingFactory = hostingFactory;
			this.logger = logger;
		}

		public IApplicationBIM Application { get; }

		public async Task Run()
		{
			if (string.IsNullOrEmpty(prideZaPath))
			{
				throw new InvalidOperationException("The link has no connection app to start (WithPrideZa).");
			}
			IBIMPluginHosting hosting = hostingFactory.Create(new Factory(Application, applicationName, prideZaPath), logger);
			await hosting.RunAsync(Process.GetCurrentProcess().Id.ToString(), projectPath).ConfigureAwait(false);
		}

		private sealed class Factory : IBIMPluginFactory
		{
			private readonly IApplicationBIM application;

			public Factory(IApplicationBIM application, string feaAppName, string prideZaAppPath)
			{
				this.application = application;
				FeaAppName = feaAppName;
				PrideZaAppPath = prideZaAppPath;
			}

			public string FeaAppName { get; }

			public string PrideZaAppPath { get; }

			public IApplicationBIM Create() => application;
		}
	}
}
