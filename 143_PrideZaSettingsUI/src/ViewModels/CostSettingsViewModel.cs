/*
 * Shows cost settings as six trees (user preferences, steel parts, fillet welds, butt welds, bolt
 * assemblies and hole drilling) plus a template selector entry. All of them are built by a factory
 * that gets the store's CodeType, the current CostSettings and a shared CostDataProviderService.
 * The constructor creates that service, builds the trees, selects the first and subscribes to the
 * store. Rebuilding through RegisterHierarchicalTrees keeps the selected tree when its title
 * reappears.
 */
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Prism.Regions;
using PrideZa.SettingsUI.Services;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using GALVENO.Units;
using GALVENO.ApplicationSettings.Cost;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.Views.HierarchicalThree;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;

namespace PrideZa.SettingsUI.ViewModels
{
    public class CostSettingsViewModel : ReduxSettingsViewModelBase
    {
        /// <summary>
        /// Handed to each factory created in RegisterHierarchicalTrees, and replaced rather than
        /// updated by RegisterDataProviderService.
        /// </summary>
        CostDataProviderService costDataProviderService;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="store">Settings store containing CostSettings.</param>
        public CostSettingsViewModel(ISettingsStore<CostSettingsState> store) : base(store)
        {
            SettingSectionTitle = Resources.Cost;

            // This must come before RegisterHierarchicalTrees, whose factory takes the service.
            costDataProviderService = new CostDataProviderService(store.CodeType);

            RegisterHierarchicalTrees();
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();
            store.Subscribe(OnStoreStateChanged);
            
          
        }
        #endregion

        #region ICustomView implementation
        public override void RegisterDataProviderService()
        {
            // Trees that are already built keep the previous service; only a later rebuild uses
            // this one.
            costDataProviderService = new CostDataProviderService(store.CodeType);
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            ICostSettings costSettings = (store.GetState() as CostSettingsState).CostSettings;
            // CodeType, settings and service all go to the factory, which builds every cost tree
            // below.
            CostHierarchicalTreeFactory costHierarchicalTreeFactory = new(store.CodeType, costSettings, costDataProviderService);

            HierarchicalTrees = new ObservableCollection<object>()
            {
                new HierarchicalItem(Resources.UserPreferences,
                costHierarchicalTreeFactory.GetCostUserPreferencesHierarchicalTree()),
                new HierarchicalItem(Resources.SteelParts,
                costHierarchicalTreeFactory.GetSteelPartsHierarchicalTree()),
                new HierarchicalItem(Resources.FilletWelds,
                costHierarchicalTreeFactory.GetFilletWeldsHierarchicalTree()),
                new HierarchicalItem(Resources.ButtWelds,
                costHierarchicalTreeFactory.GetButtWeldsHierarchicalTree()),
                new HierarchicalItem(Resources.BoltAssemblies,
                costHierarchicalTreeFactory.GetBoltAssemblyHierarchicalTree()),
                new HierarchicalItem(Resources.HoleDrilling,
                costHierarchicalTreeFactory.GetHoleDrillingHierarchicalTree()),
                new TemplateSelectorViewModel(Resources.Templates, this, store as ISettingsStore<CostSettingsState>, templateName)
            };

            if (SelectedHierarchicalTree != null)
            {
                // Matches the selection held before the rebuild by Title. No match, or an old
                // selection that is not an IHierarchicalItem, yields null.
                SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault(t => SelectedHierarchicalTree is IHierarchicalItem selected && (t as IHierarchicalItem).Title == selected.Title);
            }

            // A new collection object was assigned, so bindings have to reread it.
            RaisePropertyChanged(nameof(HierarchicalTrees));
        }
        #endregion
    }
}
