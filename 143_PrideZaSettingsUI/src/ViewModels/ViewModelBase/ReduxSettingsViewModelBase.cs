using PrideZa.SettingsStore;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.ObjectModel;
using System.Reactive.Linq;

namespace PrideZa.SettingsUI.ViewModels.ViewModelBase
{
	/// <summary>
	/// ViewModelBase for shared  settings.
	/// </summary>
	public abstract class ReduxSettingsViewModelBase : ReduxViewModelBase
	{
		#region Public Fields

		/// <summary>
		/// Gets or sets the settings.
		/// </summary>
		public ObservableCollection<IHierarchicalItem> Items
		{
			get => this.items;
			set => this.SetProperty(ref this.items, value);
		}

		/// <summary>
		/// Gets or sets the hierarchical tree dependent on the view.
		/// </summary>
		public ObservableCollection<object> HierarchicalTrees { get; set; }

		/// <summary>
		/// Gets or sets the selected hierarchical tree.
		/// </summary>
		public object SelectedHierarchicalTree
		{
			get => selectedHierarchicalTree;
			set
			{
				this.SetProperty(ref this.selectedHierarchicalTree, value);
				// Runs after SetProperty, so Items is rebuilt on every set, even when the same
				// tree is set again.
				this.OnSelectedHierarchicalTreeChanged(value);
			}
		}
		
		/// <summary>
		/// Gets or sets the setting section title.
		/// </summary>
		public string SettingSectionTitle
		{
			get
			{
				return this.settingSetionTitle;
			}

			set
			{
				this.SetProperty(ref this.settingSetionTitle, value);
			}
		}

		public event Action<object> DialogClosed = delegate{};
		
		private ObservableCollection<IHierarchicalItem> items;
		private object selectedHierarchicalTree;
		private string settingSetionTitle;
		
		#endregion

		#region Constructors and Destructors
		public ReduxSettingsViewModelBase(ISettingsStore<PrideZa.SettingsStore.States.ISettingsState> store)
			: base(store)
		{
			// Runs inside the base constructor, before any derived constructor body, so overrides
			// cannot rely on fields that the derived constructor assigns.
			this.RegisterDataProviderService();

			// Every store change rebuilds the trees with no template name, which drops any name
			// passed in an earlier explicit call.
			store.Subscribe(this.OnStoreStateChanged);
		}
		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Registers the data provider service.
		/// </summary>
		public abstract void RegisterDataProviderService();

		/// <summary>
		/// Registers the hierarchical trees.
		/// </summary>
		public abstract void RegisterHierarchicalTrees(string templateName = null);

		/// <summary>
		/// On store state changed event handler
		/// </summary>
		/// <param name="settingsState"></param>
		public void OnStoreStateChanged(PrideZa.SettingsStore.States.ISettingsState settingsState)
		{
			RegisterHierarchicalTrees(null);
		}

		/// <summary>
		/// Called when [selected hierarchical tree changed].
		/// </summary>
		/// <param name="selectedHierarchicalTree">The selected hierarchical tree.</param>
		private void OnSelectedHierarchicalTreeChanged(object selectedHierarchicalTree)
		{
			if (selectedHierarchicalTree == null)
			{
				// A null selection leaves Items as it was instead of clearing it.
				return;
			}

			IHierarchicalItem hierarchicalItem = selectedHierarchicalTree as IHierarchicalItem;
			if (hierarchicalItem != null)
			{
				// A tree with no SubItems gets an empty list, so Items is never null here.
				this.Items = hierarchicalItem.SubItems == null ? (this.Items = new ObservableCollection<IHierarchicalItem>()) : new ObservableCollection<IHierarchicalItem>(hierarchicalItem.SubItems);

				return;
			}

			// A selection that is not an IHierarchicalItem clears the item list.
			this.Items = new ObservableCollection<IHierarchicalItem>();
		}
		#endregion
	}
}
