/*
 * Shows the concrete settings as four chapter trees, each built by one factory from the
 * ConcreteSettings in the store's current state. The constructor builds them, picks the first as
 * selected and subscribes to the store afterwards. A later RegisterHierarchicalTrees call rebuilds
 * the collection and carries the previous selection over by title.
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
using PrideZa.SettingsUI.Views.HierarchicalThree;

namespace PrideZa.SettingsUI.ViewModels
{
    public class ConcreteSettingsViewModel : ReduxSettingsViewModelBase
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="store">Settings store containing ConcreteSettings.</param>
        public ConcreteSettingsViewModel(ISettingsStore<ConcreteSettingsState> store) : base(store)
        {
            SettingSectionTitle = Resources.Concrete;

            RegisterHierarchicalTrees();
            SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault();

            store.Subscribe(OnStoreStateChanged);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// No data provider service is created for these settings.
        /// </summary>
        public override void RegisterDataProviderService() { }

        public override void RegisterHierarchicalTrees(string templateName = null)
        {
            // One factory serves all four chapters and reads the settings object taken from the
            // state at this call.
            ConcreteHierarchicalTreeFactory concreteFactory = new ConcreteHierarchicalTreeFactory((store.GetState() as ConcreteSettingsState).ConcreteSettings);
            HierarchicalTrees = new ObservableCollection<object>();
            HierarchicalTrees.Add(new HierarchicalItem(Resources.Chapter2, concreteFactory.GetChapter2HierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.Chapter3, concreteFactory.GetChapter3HierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.Chapter6, concreteFactory.GetChapter6HierarchicalTree()));
            HierarchicalTrees.Add(new HierarchicalItem(Resources.Chapter7, concreteFactory.GetChapter7HierarchicalTree()));

            if (SelectedHierarchicalTree != null)
            {
                // Every entry is a HierarchicalItem, so each is compared by Title against the
                // selection held before the rebuild. With no match the selection becomes null.
                SelectedHierarchicalTree = HierarchicalTrees.FirstOrDefault(t => SelectedHierarchicalTree is IHierarchicalItem selected && (t as IHierarchicalItem).Title == selected.Title);
            }

            // This is needed because a new collection object replaced the old one.
            RaisePropertyChanged(nameof(HierarchicalTrees));
        }
        #endregion
    }
}
