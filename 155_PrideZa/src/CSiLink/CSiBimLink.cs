/*
 * Adapts the generic FEA BIM link to the CSi host by overriding the step that builds the
 * application object, which it fills with the stored name, the FEA model and the supplied
 * services.
 */
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using System.Threading.Tasks;

namespace CSiLink {
    public class CSiBimLink : FeaBimLink {

        /// <summary>
        /// Kept here because CreateAppBim needs the name, and the base constructor is the only
        /// other place it goes.
        /// </summary>
        private string applicationName { get; set; }
        public CSiBimLink(string applicationName, string projectPath) : base(applicationName, projectPath) {
            this.applicationName = applicationName;
        }

        protected override IApplicationBIM CreateAppBim(IPluginLogger logger, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler, IProjectStorage projectStorage, IProject projectAdapter, IBimImporter bimImporter, IFeaModel model, bool highlightSelection = true) {
            return new CsiApplication(applicationName, logger, projectAdapter, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, model, taskScheduler);

        }
    }
}
