/*
 * Drives the new-connection wizard. On its first load it restores the saved selections, shows
 * locally known design items, then pulls data from the cloud (falling back to a cache) and shows
 * the full item list. The geometry, cross-section, design-set and search child view models act as
 * filters, and a property change on any of them reapplies all four to the item list. A change of
 * selected item is passed to the properties panel. CreateSettings collects the user's choices into
 * add-connection settings and saves the wizard state for the next time it opens.
 */
using CommunityToolkit.Mvvm.Input;
using SyneLin.OpenModel;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionChecks.Service;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Mvvm.Vm;
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class NewItemWizardViewModel : BindableBase, INewItemWizardViewModel, IDisposable, IAddConnectionSettingsProvider
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("presentationlogic.viewmodels.wizard.newitemwizardviewmodel", LoggerCreationOptions.EnableUserEvents);

		private readonly IConDesignRepository designRepository;
		private readonly IDesignSetSynchronizer designSetSynchronizer;
		private readonly IAddConnectionHandler addConnectionHandler;
		private readonly IConnectionTemplateGetter connectionTemplateGetter;
		private readonly IErrorHandler errorHandler;
		private readonly IWizardStateManager stateManager;

		private bool isLoaded;
		/// <summary>
		/// Shared by the cloud pull and the cache load; Dispose cancels it to signal any download
		/// still running when the wizard closes.
		/// </summary>
		private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
		private bool isDownloading;
		private readonly bool firstConnection;

		public NewItemWizardViewModel(IConDesignRepository designRepository, IDesignSetSynchronizer designSetSynchronizer, IAddConnectionHandler addConnectionHandler, IConnectionTemplateGetter connectionTemplateGetter, IErrorHandler errorHandler, IWizardStateManager stateManager, bool firstConnection)
		{
			this.designRepository = designRepository;
			this.designSetSynchronizer = designSetSynchronizer;
			this.addConnectionHandler = addConnectionHandler;
			this.connectionTemplateGetter = connectionTemplateGetter;
			this.errorHandler = errorHandler;
			this.stateManager = stateManager;
			this.firstConnection = firstConnection;

			LoadedCommand = new AsyncRelayCommand(LoadAsync);
		}

		public ICommand LoadedCommand { get; }

		public IDesignItemCollectionViewModel DesignItems { get; set; }

		public IGeometryDefinitionsViewModel GeometryDefinitions { get; set; }

		public ICrossSectionsSelectionViewModel CrossSectionsSelection { get; set; }

		public IDesignSetSelectionViewModel DesignSetSelection { get; set; }

		public ISpecifyPropertiesViewModel SpecifyProperties { get; set; }

		public IAddConnectionViewModel AddConnection { get; set; }

		public ISearchBoxViewModel SearchBox { get; set; }

		public bool IsDownloading
		{
			get { return isDownloading; }
			set { SetProperty(ref isDownloading, value); }
		}

		public void Dispose()
		{
			if (!isLoaded)
			{
				return;
			}

			UnsubscribeEvents();

			cancellationTokenSource.Cancel();
		}

		private void ApplyFilter()
		{
			DesignItems.FilterItems(new IWizardFilter[] { GeometryDefinitions.SelectedGeometryDefinition, CrossSectionsSelection, DesignSetSelection, SearchBox });
		}

		private async Task LoadAsync()
		{
			// Makes a repeated Loaded command a no-op. The flag is set before the first await, so
			// a second call made while loading is still in progress also returns at once.
			if (isLoaded)
			{
				return;
			}

			isLoaded = true;

			// Restore states so CLS is kept, so that it's not obvious to the user that something is loading
			stateManager.Restore(DesignSetSelection);
			stateManager.Restore(CrossSectionsSelection);

			// Local items are created before the remote download starts, so the list is already
			// filled while the slower pull runs.
			await LoadLocalItemsAsync();

			// Restore the rest now so the user can see this when CLS ends
			stateManager.Restore(GeometryDefinitions);
			// Handlers are attached only after the restores above, so restoring state does not
			// start a filter pass for each property; ApplyFilter then runs once explicitly.
			SubscribeEvents();
			ApplyFilter();
			// The item selection is restored after filtering and after OnDesignItemsChanged is
			// attached, so the restored selection also reaches SpecifyProperties.
			stateManager.Restore(DesignItems);

			await LoadRemoteItemsAsync();
		}

		private async Task LoadLocalItemsAsync()
		{
			await designRepository.InitializeIdeaSetAsync();

			var localItems = designRepository.LocalConDesignItems;
			DesignSetSelection.DesignSets = designRepository.ConDesignSets;
			await DesignItems.CreateItemsViewModelsAsync(localItems);
		}

		private void SubscribeEvents()
		{
			GeometryDefinitions.PropertyChanged += OnFilterChanged;
			CrossSectionsSelection.PropertyChanged += OnFilterChanged;
			DesignSetSelection.PropertyChanged += OnFilterChanged;
			SearchBox.PropertyChanged += OnFilterChanged;
			DesignSetSelection.PropertyChanged += LogSetSelectionChanged;

			DesignItems.PropertyChanged += OnDesignItemsChanged;
		}

		private void UnsubscribeEvents()
		{
			GeometryDefinitions.PropertyChanged -= OnFilterChanged;
			CrossSectionsSelection.PropertyChanged -= OnFilterChanged;
			DesignSetSelection.PropertyChanged -= OnFilterChanged;
			SearchBox.PropertyChanged -= OnFilterChanged;
			DesignSetSelection.PropertyChanged -= LogSetSelectionChanged;

			DesignItems.PropertyChanged -= OnDesignItemsChanged;
		}

		private void OnFilterChanged(object sender, PropertyChangedEventArgs e)
		{
			ApplyFilter();
		}

		private void OnDesignItemsChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only selection changes are handled. A cleared selection passes null on to the
			// properties panel.
			if (e.PropertyName != nameof(DesignItems.SelectedItem))
			{
				return;
			}

			SpecifyProperties.SelectDesignItem(DesignItems.SelectedItem?.ConnectionDesignItem);
		}

		private void LogSetSelectionChanged(object sender, PropertyChangedEventArgs e)
		{
			// Replacing the list of design sets comes from data loading, not from a user click, so
			// it is not logged as a navigation event.
			if (e.PropertyName == nameof(DesignSetSelection.DesignSets))
			{
				return;
			}

			ideaLogger.LogEventInformation(new NavigationClickEvent(DataSetLogString(e.PropertyName), "button"));
		}

		private static string DataSetLogString(string property)
		{
			// Maps the toggled design-set property to a user-event name. Any other property name
			// yields an empty string, which is still logged.
			switch (property)
			{
				case "IsPersonalSelected":
					return "PersonalInWizard";
				case "IsCompanySelected":
					return "CompanyInWizard";
				case "IsPredefinedSelected":
					return "PredefinedInWizard";
				default:
					return string.Empty;
			}
		}

		private async Task LoadRemoteItemsAsync()
		{
			IsDownloading = true;

			try
			{
				// Any exception, cancellation included, falls back to the cache load; after either
				// path the repository is read.
				await designSetSynchronizer.PullAllDataFromCloudAsync(cancellationTokenSource.Token);
			}
			catch (Exception)
			{
				await LoadCachedItemsAsync();
			}

			// Reads ConDesignItems rather than the LocalConDesignItems used in the first pass, and
			// hands them to the item collection again.
			var remoteItems = designRepository.ConDesignItems;
			DesignSetSelection.DesignSets = designRepository.ConDesignSets;
			await DesignItems.CreateItemsViewModelsAsync(remoteItems);

			IsDownloading = false;
		}

		private async Task LoadCachedItemsAsync()
		{
			try
			{
				await designSetSynchronizer.LoadAllDataFromCacheAsync(cancellationTokenSource.Token);
			}
			catch (Exception e)
			{
				// A cache failure is only logged, and the wizard continues with whatever the
				// repository already holds.
				ideaLogger.LogWarning($"New item wizard failed to load cached design items", e);
			}
		}

		public IAddConnectionSettings CreateSettings()
		{
			var settings = new AddConnectionSettings();
			settings.IsFirstItem = firstConnection;
			settings.ConnectionDesignItem = DesignItems.SelectedItem.ConnectionDesignItem;
			settings.DesignCode = SpecifyProperties.NewItemDesignCode;
			settings.NewItemName = SpecifyProperties.NewItemName;
			settings.NewItemDescription = SpecifyProperties.NewItemDescription;
			settings.Geometry = GeometryDefinitions.SelectedGeometryDefinition.AddConnectionGeometry;
			settings.NewItemMaterialDefaults = SpecifyProperties.NewItemMaterialDefaults;

			// Saving here lets the next wizard instance bring back these selections in LoadAsync.
			stateManager.Save(DesignItems, GeometryDefinitions, CrossSectionsSelection, DesignSetSelection);

			return settings;
		}
	}
}
