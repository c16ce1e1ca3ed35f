/*
 * Ties the FEA application base to one model. Every service goes to the base class, while the
 * model is kept here so that selection requests can be forwarded to it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyneLin.OpenModel;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using PrideZa.Plugin;

namespace CSiLink   // must be this namespace!
{
    public class CsiApplication : FeaApplication {

        /// <summary>
        /// Set once in the constructor and read only by Select.
        /// </summary>
        private IFeaModel feaModel { get; set; }
 
        public CsiApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, IFeaModel model, TaskScheduler taskScheduler) : base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler, true)        {
            this.feaModel = model;
        }

        /// <summary>
        /// Passes both identifier sequences unchanged to the model's SelectUserSelection; this
        /// class adds no filtering or mapping of its own.
        /// </summary>
        protected override void Select(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members) {
            this.feaModel.SelectUserSelection(nodes, members);
        }
    }
}
