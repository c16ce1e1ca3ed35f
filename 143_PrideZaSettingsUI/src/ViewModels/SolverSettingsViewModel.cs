/*
 * Builds the solver settings page with two trees, GMNA and thermal analysis, which a factory
 * produces from the store's SolverSettings; there is no template selector. The constructor builds
 * the trees, selects the first one and subscribes the base class's OnStoreStateChanged to the
 * store. When the trees are rebuilt, the current tree is kept if a new tree has the same Title.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using PrideZa.SettingsUI.Views.HierarchicalThree;
using Redux;
using IHierarchicalItem = PrideZa.SettingsStore.BasicTypes.IHierarchicalItem;

namespace PrideZa.SettingsUI.ViewModels
{
    public class SolverSettingsViewModel : ReduxSettingsViewModelBase
    {
        public SolverSettingsViewModel(ISettingsStore<SolverSettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Resources.Solver;
            RegisterHierarchicalTrees();

            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();

            store.Subscribe(OnStoreStateChanged);
        }

        /// <summary>
        /// Left empty because the solver factory takes only the settings, not a data provider.
        /// </summary>
        public override void RegisterDataProviderService()
        {
            
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // The cast expects the store's state to be a SolverSettingsState.
            var hierarchicalFactory =
                new SolverHierarchicalTreeFactory((store.GetState() as SolverSettingsState).SolverSettings);

            HierarchicalTrees = new ObservableCollection<object>();

            HierarchicalTrees.Add(new HierarchicalItem(Resources.GMNA, hierarchicalFactory.GetGmnaHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.ThermalAnalysis, hierarchicalFactory.GetThermAnalysisHierarchicalTree()   ));
            

            // Skipped on the first build, where the constructor picks the first tree. Otherwise
            // the old selection is matched by Title and becomes null if no tree matches.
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

            RaisePropertyChanged(nameof(HierarchicalTrees));
        }
    }
}
