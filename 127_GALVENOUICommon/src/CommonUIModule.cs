/*
 * Module whose RegisterTypes maps three presenter controls to the Control type under distinct
 * names, so a caller can resolve a presenter by its registration name. OnInitialized does nothing.
 */
using System.Windows.Controls;
using GALVENO.UI.Common.Modules;
using PrideZa.IoC;
using Prism.Regions;

namespace GALVENO.UI.Common
{
    public class CommonUIModule : IIdeaModule
    {
        private readonly PrideZa.IoC.IIdeaContainer container;
        private readonly IRegionManager regionManager;

        public CommonUIModule(PrideZa.IoC.IIdeaContainer container, IRegionManager regionManager)
        {
            this.container = container;
            this.regionManager = regionManager;
        }

        #region IModule Members

        public void OnInitialized(IIdeaContainer container)
        {
        }

        /// <summary>
        /// Each string is the key a resolver must pass; for example, "GeneralPropView" resolves to
        /// a DynPropPresentCtrl.
        /// </summary>
        public void RegisterTypes(IIdeaContainer container)
        {
            // Register IPropertyPresenter
            _ = container.RegisterType<Control, PropertyPresenter>("GenericPropertyPresenter");
            _ = container.RegisterType<Control, DynPropPresentCtrl>("GeneralPropView");
            _ = container.RegisterType<Control, ListPropertyPresenter>("ListPropertyPresenter");
        }
        #endregion
    }
}
