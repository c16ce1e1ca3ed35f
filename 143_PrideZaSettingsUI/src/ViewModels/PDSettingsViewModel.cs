/*
 * Builds the pre-design settings page. A data provider created from the store's CodeType feeds a
 * tree factory, which yields four setting trees and then a template selector. The constructor must
 * create the provider before it builds the trees, selects the first one and subscribes the base
 * class's OnStoreStateChanged to the store. When the trees are rebuilt, the user's current tree is
 * kept by matching titles.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.Services;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using PrideZa.SettingsUI.Views.HierarchicalThree;
using Redux;
using IHierarchicalItem = PrideZa.SettingsStore.BasicTypes.IHierarchicalItem;

namespace PrideZa.SettingsUI.ViewModels
{
    public class PDSettingsViewModel : ReduxSettingsViewModelBase
    {
        private PDDataProviderService pdDataProviderService;

        public PDSettingsViewModel(ISettingsStore<ISettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Resources.Design; 
            // Must run before RegisterHierarchicalTrees, which hands this provider to the factory.
            pdDataProviderService = new PDDataProviderService(store.CodeType);
            RegisterHierarchicalTrees();
            // On the first build SelectedHierarchicalTree is still null, so no title match is
            // tried and the first tree, General, is selected here.
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();

            store.Subscribe(OnStoreStateChanged);
        }

        public override void RegisterDataProviderService()
        {
            pdDataProviderService = new PDDataProviderService(store.CodeType);
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // The state is cast to PDSettingsState to reach its PDSettings, so this view model
            // expects a store that holds that state type.
            var hierarchicalFactory = new PDHierarchicalTreeFactory((store.GetState() as PDSettingsState).PDSettings,
                pdDataProviderService);
            HierarchicalTrees = new ObservableCollection<object>();

            HierarchicalTrees.Add(new HierarchicalItem(Resources.General, hierarchicalFactory.GetGeneralHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.BoltAssemblies, hierarchicalFactory.GetBoltAssembliesOptimizationHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.Operations, hierarchicalFactory.GetOperationsHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.Autodesign, hierarchicalFactory.GetAutodesignHierarchicalTree()));
            // templateName is passed through unchanged, so a rebuild can give the selector a
            // chosen template.
            HierarchicalTrees.Add(new TemplateSelectorViewModel(Resources.Templates, this, store as ISettingsStore<PDSettingsState>, templateName));

            // The collection was just replaced, so the old selection is looked up by Title among
            // the new items; if no title matches, the selection becomes null.
            if (SelectedHierarchicalTree != null)
            {
                SelectedHierarchicalTree =
                    HierarchicalTrees.FirstOrDefault(
                        t =>
                        {
                            // Title is read from resources, we can assume that title is the unique identificator, which translates into language
                            var selected = SelectedHierarchicalTree as IHierarchicalItem;
                            return selected != null &&
                                   (t as IHierarchicalItem).Title == selected.Title;
                        });
            }

            // HierarchicalTrees was reassigned, so bindings are told to read it again.
            RaisePropertyChanged(nameof(HierarchicalTrees));
        }
    }
}
