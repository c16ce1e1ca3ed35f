/*
 * Shows concrete fire design settings as a fire curve tree and a material degradation tree, both
 * built by a factory from the store's current FireDesignSettings, plus a template selector entry.
 * The constructor builds them, selects the first and then subscribes to the store.
 * RegisterHierarchicalTrees can rebuild the collection later and keeps the selected tree when its
 * title is found again.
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
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.ViewModels.ViewModelBase;
using PrideZa.SettingsUI.Views.HierarchicalThree.FireDesign;

namespace PrideZa.SettingsUI.ViewModels
{
    public class ConcreteFireDesignSettingsViewModel : ReduxSettingsViewModelBase
    {

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="store">Settings store containing FireDesignSettings.</param>
        public ConcreteFireDesignSettingsViewModel(ISettingsStore<ConcreteFireDesignSettingsState> store) : base(store)
        {
            SettingSectionTitle = Resources.FireDesign;

            RegisterHierarchicalTrees();
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();

            // The subscription is added only after the trees and the selection exist.
            store.Subscribe(OnStoreStateChanged);
        }
        #endregion

        #region Public methods
        public override void RegisterDataProviderService() { }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // The trees are read from the state as it is at each call.
            ConcreteFireDesignHierarchicalTreeFactory factory = new ConcreteFireDesignHierarchicalTreeFactory((store.GetState() as ConcreteFireDesignSettingsState).FireDesignSettings);
            HierarchicalTrees = new ObservableCollection<object>();
            HierarchicalTrees.Add(new HierarchicalItem(Resources.FireCurve, factory.GetFireCurveHierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.MaterialDegradation, factory.GetMaterialDegradationHierarchicalTree()));
            HierarchicalTrees.Add(new TemplateSelectorViewModel(Resources.Templates, this, store as ISettingsStore<ConcreteFireDesignSettingsState>, templateName));

            if (SelectedHierarchicalTree != null)
            {
                // The predicate sees the old selection, because the property is assigned only
                // after FirstOrDefault returns. If no title matches, or the old selection is not
                // an IHierarchicalItem, the selection becomes null.
                SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault(t => SelectedHierarchicalTree is IHierarchicalItem selected && (t as IHierarchicalItem).Title == selected.Title);
            }

            // The collection object was replaced, not modified, so bindings must be told to reread
            // the property.
            RaisePropertyChanged(nameof(HierarchicalTrees));
        }
        #endregion
    }
}
