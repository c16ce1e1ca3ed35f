using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.Plugin;

namespace IdeaStaadProPlugin
{
	/// <summary>
	/// The STAAD link: its application selects the connection tool's nodes and members in STAAD.
	/// </summary>
	internal class StaadBimLink : FeaBimLink
	{
		public StaadBimLink(string applicationName, string projectPath) : base(applicationName, projectPath)
		{
		}

		protected override IApplicationBIM CreateAppBim(IPluginLogger logger, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler, IProjectStorage projectStorage, IProject projectAdapter, IBimImporter bimImporter, IFeaModel model, bool highlightSelection = true)
		{
			return new StaadApplication(ApplicationName, logger, projectAdapter, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler, highlightSelection, model);
		}

		private sealed class StaadApplication : FeaApplication
		{
			private readonly IFeaModel model;

			public StaadApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler, bool highlightSelection, IFeaModel model)
				: base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler, highlightSelection)
			{
				this.model = model;
			}

			protected override void Select(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
			{
				model.SelectUserSelection(nodes, members);
			}
		}
	}
}
