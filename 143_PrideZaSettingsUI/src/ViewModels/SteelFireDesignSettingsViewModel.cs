/*
 * Builds the steel fire design settings page. A factory built from the store's
 * SteelFireDesignSettings yields fire curve, material degradation and fire protection trees, which
 * are followed by a template selector. The constructor builds the trees, selects the first one and
 * subscribes the base class's OnStoreStateChanged to the store. When the trees are rebuilt, the
 * current tree is kept by matching Title.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using PrideZa.SettingsUI.Views.HierarchicalThree.FireDesign;
using Redux;
using Translation = PrideZa.Translation;
using IHierarchicalItem = PrideZa.SettingsStore.BasicTypes.IHierarchicalItem;

namespace PrideZa.SettingsUI.ViewModels
{
    public class SteelFireDesignSettingsViewModel : ReduxSettingsViewModelBase
    {
        public SteelFireDesignSettingsViewModel(ISettingsStore<SteelFireDesignSettingsState> store)
            : base(store)
        {
            SettingSectionTitle = Resources.FireDesign;
            RegisterHierarchicalTrees();

            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();

            store.Subscribe(OnStoreStateChanged);
        }

        /// <summary>
        /// Left empty because this factory takes only the settings, not a data provider.
        /// </summary>
        public override void RegisterDataProviderService()
        {
            
        }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // The cast expects the store's state to be a SteelFireDesignSettingsState.
            var hierarchicalFactory =
                new SteelFireDesignHierarchicalTreeFactory((store.GetState() as SteelFireDesignSettingsState).SteelFireDesignSettings);

            HierarchicalTrees = new ObservableCollection<object>();

            HierarchicalTrees.Add(new HierarchicalItem(Resources.FireCurve, hierarchicalFactory.GetFireCurveHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.MaterialDegradation, hierarchicalFactory.GetMaterialDegradationHierarchicalTree()));
            // This title comes from the shared Translation resources rather than this project's
            // Resources.
            HierarchicalTrees.Add(new HierarchicalItem(Translation.Resources.FireProtection, hierarchicalFactory.GetFireProtectionHierarchicalTree()   ));
            // Receives this view model, the store typed for steel fire design state and the
            // templateName passed to this rebuild.
            HierarchicalTrees.Add(new TemplateSelectorViewModel(Resources.Templates, this, store as ISettingsStore<SteelFireDesignSettingsState>, templateName));

            // Skipped on the first build. Otherwise the previous tree is matched by Title among
            // the rebuilt items, and the selection becomes null if none matches.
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
