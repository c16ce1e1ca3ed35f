/*
 * Connects the Advance Steel application to the shared CAD link. The static Create builds the link
 * for a project path. The base class later calls CreateApplicationInstance with its services,
 * which are passed on to a new AdvanceSteelApplication along with the link's application name.
 */
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Plugin;

using System.Threading.Tasks;
using PrideZa.Plugin;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimImporter;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	public class AsCadBimLink : CadBimLink
	{
		public AsCadBimLink(string applicationName, string projectPath) : base(applicationName, projectPath)
		{
		}

		/// <summary>
		/// The link is returned typed as the general BimLink.
		/// </summary>
		public static BimLink Create(string applicationName, string checkbotProjectPath)
		{
			return new AsCadBimLink(applicationName, checkbotProjectPath);
		}

		protected override IApplicationBIM CreateApplicationInstance(IPluginLogger pluginLogger, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, IProjectStorage projectStorage, IProject projectAdapter, IBimImporter bimImporter, TaskScheduler taskScheduler)
		{
			// projectAdapter is passed in as the application's project.
			return new AdvanceSteelApplication(base.ApplicationName, pluginLogger, projectAdapter, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler);
		}
	}
}
