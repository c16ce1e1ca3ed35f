/*
 * Shows load extremes settings as one evaluation limits tree, built by a factory from the store's
 * current LoadExtremesSetings, followed by a template selector entry. The constructor builds both
 * entries, selects the first and then subscribes to the store. Calling RegisterHierarchicalTrees
 * again replaces the collection with one built from the current state.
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
using PrideZa.SettingsUI.Views.HierarchicalThree.LoadExtremes;

namespace PrideZa.SettingsUI.ViewModels
{
    public class LEXSettingsViewModel : ReduxSettingsViewModelBase
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="store">Settings store containing LEXSettings.</param>
        public LEXSettingsViewModel(ISettingsStore<LEXSettingsState> store) : base(store)
        {
            SettingSectionTitle = Resources.LoadExtremes;

            RegisterHierarchicalTrees();
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();

            store.Subscribe(OnStoreStateChanged);

        }
        #endregion

        #region Public methods
        /// <summary>
        /// There is nothing to register for these settings.
        /// </summary>
        public override void RegisterDataProviderService() { }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            LEXHierarchicalTreeFactory lexFactory = new LEXHierarchicalTreeFactory((store.GetState() as LEXSettingsState).LoadExtremesSetings);
            // templateName goes only to the template selector; the evaluation limits tree does not
            // use it.
            HierarchicalTrees = new ObservableCollection<object>()
            {
                new HierarchicalItem(Resources.EvaluationLimits, lexFactory.GetGeneralHierarchicalTree()),
                new TemplateSelectorViewModel(Resources.Templates, this, store as ISettingsStore<LEXSettingsState>, templateName)
            };

            if (SelectedHierarchicalTree != null)
            {
                // Keeps the tree that was selected before the rebuild if one with the same Title
                // is found; otherwise the selection becomes null.
                SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault(t => SelectedHierarchicalTree is IHierarchicalItem selected && (t as IHierarchicalItem).Title == selected.Title);
            }

            // The new collection object needs this notification for bindings to reread it.
            RaisePropertyChanged(nameof(HierarchicalTrees));
        }
        #endregion
    }
}
