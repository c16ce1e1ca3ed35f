namespace ConDesignBrowserUI.ViewModel
{
	using ConDesignBrowserUI.View;
	using GALVENO.Common;
	using SyneLin.Controls;
	using SyneLin.OpenModel;
	using SyneLin.WsLibCssService;
	using PrideZa.ConDesignProposer.Common;
	using PrideZa.Diagnostics;
	using PrideZa.Diagnostics.Checks;
	using PrideZa.Diagnostics.UserEvents;
	using PrideZa.License;
	using PrideZa.License.Seat;
	using PrideZa.License.Tools;
	using PrideZa.Mvvm.Command;
	using PrideZa.Common.Memento;
	using PrideZa.PropertyGrid;
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows;

	/// <summary>
	/// VM for ManagerDlg
	/// </summary>
	public class ManagerDlgVM : NotifyPropertyChangedImpl
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.managerdlg");

		private static readonly string screenName = "ManagerDlg";

		private readonly IConDesignRepository conDesignRepository;

		private readonly IConDesignProposer conDesignProposer;

		private readonly IDesignSetSynchronizer synchronizer;

		private readonly IPropertyGrid propertyGrid;

		private readonly IConnectionLibraryCloudClient client;

		private readonly ConTypology typology;

		private readonly ProposalFilter proposalFilter = new ProposalFilter();

		private bool isDeveloperModeEnabled;

		private bool isTrainMlButtonModeEnabled;

		/// <summary>
		/// Dictionary for ConTypology's pictures
		/// </summary>
		private ConcurrentDictionary<Guid, byte[]> picturesCache = new ConcurrentDictionary<Guid, byte[]>();

		/// <summary>
		/// Maintains the list of design items currently visible in listing box form, but not filtered out yet (if any)
		/// </summary>
		private IEnumerable<DesignItemVM> designItemVMs;

		/// <summary>
		/// Field for 'DesignItem' property
		/// </summary>
		private ObservableCollection<DesignItemVM> itemsView;

		/// <summary>
		/// Field for 'SelectedDesignItem' property
		/// </summary>
		private DesignItemVM selectedDesignItem;

		/// <summary>
		/// Field for 'IsEditing' property
		/// </summary>
		private bool isEditing;

		/// <summary>
		/// Field for 'IsBusy' property
		/// </summary>
		private bool isBusy;

		/// <summary>
		/// Represents whether the grid with "how to use" information should be visible or not.
		/// </summary>
		private bool isTipVisible = true;

		/// <summary>
		/// Options used when proposing all of items for in this dialog
		/// </summary>
		private ProposalFilteringOptions proposingOptions;

		/// <summary>
		/// Options used for filtering items that are proposed in this dialog
		/// </summary>
		private ProposalFilteringOptions filteringOptions;

		/// <summary>
		/// Gets or sets MementoService
		/// </summary>
		private IMementoService MementoService { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the dialog is busy with heavy jobs in progress.
		/// </summary>
		public bool IsBusy
		{
			get => this.isBusy;
			set
			{
				this.isBusy = value;
				// Every command's CanExecute checks IsBusy, so each change must re-query all of
				// them. Otherwise buttons stay disabled after a save or delete.
				this.RaiseCommandsCanExecute();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the private design set is selected for the filtering.
		/// </summary>
		public bool PrivateSetManager
		{
			// Reads and writes the shared filtering criteria; toggling it rebuilds the visible
			// list and resets the selection to the first match.
			get => this.filteringOptions.DesignSetTypeFilterCriteria.PrivateSet;
			set
			{
				ideaLogger.LogDebug("Setting Private set filter value to {PrivateSetActive}.", value);

				this.filteringOptions.DesignSetTypeFilterCriteria.PrivateSet = value;
				this.RaisePropertyChanged(nameof(this.PrivateSetManager));
				this.RefilterDesignItems();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the Company design set is selected for the filtering.
		/// </summary>
		public bool CompanySetManager
		{
			get => this.filteringOptions.DesignSetTypeFilterCriteria.CompanySet;
			set
			{
				ideaLogger.LogDebug("Setting Company set filter value to {CompanySetActive}.", value);

				this.filteringOptions.DesignSetTypeFilterCriteria.CompanySet = value;
				this.RaisePropertyChanged(nameof(this.CompanySetManager));
				this.RefilterDesignItems();
			}
		}

		/// <summary>
		/// Gets or sets some selection of Design Sets
		/// </summary>
		public CDSSelectionVM CDSSelection { get; set; }

		/// <summary>
		/// Gets design items filtered according to current filter property values.
		/// </summary>
		public ObservableCollection<DesignItemVM> DesignItems
		{
			get => this.itemsView;
			internal set
			{
				this.itemsView = value;
				this.RaisePropertyChanged(nameof(this.DesignItems));
			}
		}

		/// <summary>
		/// Gets or sets the selected design item from vm's list of design items for edit.
		/// </summary>
		public DesignItemVM SelectedDesignItem
		{
			get => this.selectedDesignItem;
			set
			{
				if (value != null)
				{
					ideaLogger.LogDebug(
						"Selected item set to id = '{ConBrowser_DesignItemId}', name = '{ConBrowser_DesignItemName}'.",
						value.DesignItem.ConDesignItemId,
						value.Name);
				}
				else
				{
					ideaLogger.LogDebug("Selected item set to null.");
				}

				// Null is logged but ignored, so once something is selected the selection can
				// never be cleared through this setter. Setting the same item again is also a
				// no-op and does not rebuild the property grid.
				if (value != null && this.selectedDesignItem != value)
				{
					this.selectedDesignItem = value;
					// Training is offered only for parametric templates, and only in developer
					// mode.
					this.IsTrainMlButtonEnabled = this.isDeveloperModeEnabled && this.SelectedDesignItem.IsParametric;
					this.SelectedDesignItem.SetPropertyGrid();
					this.RaisePropertyChanged(nameof(this.SelectedDesignItem));

					this.EditCommand.RaiseCanExecuteChanged();
					this.DeleteCommand.RaiseCanExecuteChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the tips grid should be visible.
		/// </summary>
		public bool IsTipVisible
		{
			get => this.isTipVisible;
			internal set
			{
				this.isTipVisible = value;
				this.RaisePropertyChanged(nameof(this.IsTipVisible));
			}
		}

		/// <summary>
		/// Represents 'IsEditing' property.
		/// </summary>
		public bool IsEditing
		{
			get => this.isEditing;
			set
			{
				ideaLogger.LogDebug("Editing mode set to {Value}.", value);

				this.isEditing = value;
				this.RaisePropertyChanged(nameof(this.IsEditing));
				this.RaisePropertyChanged(nameof(this.IsNotEditing));
			}
		}

		/// <summary>
		/// Gets a value indicating whether the dialog is not in editing mode.
		/// </summary>
		public bool IsNotEditing => !this.isEditing;

		/// <summary>
		/// Gets or sets a value indicating whether the button for training is visible or not
		/// </summary>
		public bool IsTrainMlButtonEnabled
		{
			get => this.isTrainMlButtonModeEnabled;
			set
			{
				this.isTrainMlButtonModeEnabled = value;
				this.RaisePropertyChanged(nameof(this.IsTrainMlButtonEnabled));
			}
		}

		/// <summary>
		/// Gets the command for editing the selected item.
		/// </summary>
		public DelegateCommand EditCommand { get; }

		/// <summary>
		/// Gets the command for canceling the editing of the selected item data.
		/// </summary>
		public DelegateCommand CancelCommand { get; set; }

		/// <summary>
		/// Gets the command for teaching the ml model
		/// </summary>
		public DelegateCommand TrainMlCommand { get; }

		/// <summary>
		/// Gets the command for deleting the selected item.
		/// </summary>
		public DelegateCommand DeleteCommand { get; }

		/// <summary>
		/// Gets the command for closing the dialog.
		/// </summary>
		public DelegateCommand<ManagerDlg> CloseCommand { get; }

		/// <summary>
		/// Gets the command for saving edited data of the selected item.
		/// </summary>
		public DelegateCommand SaveCommand { get; }

		/// <summary>
		/// Creates and asynchronously initializes the instance of <see cref="ManagerDlgVM"/>.
		/// </summary>
		/// <param name="client">Connection library cloud client for saving the edited data.</param>
		/// <param name="synchronizer">Design set synchronizer for synchronizing the changes with the app.</param>
		/// <param name="proposer">Design set proposer for proposing new design items for showing.</param>
		/// <param name="conDesignRepository">Repository of ConDesign data for obtaining pictures.</param>
		/// <param name="currentTypology">Typology of the connection taken from current connection.</param>
		/// <param name="currentCode">Code of the connection taken from the current connection.</param>
		/// <param name="selection">Design set selection identifiers.</param>
		/// <param name="mementoService">The instance of mementoService for entering values to this VM.</param>
		/// <param name="propertyGrid">The property grid interface for updating the parameters.</param>
		/// <returns>Instance of <see cref="ManagerDlgVM"/> after its initialization.</returns>
		public static async Task<ManagerDlgVM> CreateAsync(
			IConnectionLibraryCloudClient client,
			IDesignSetSynchronizer synchronizer,
			IConDesignProposer proposer,
			IConDesignRepository conDesignRepository,
			ConTypology currentTypology,
			string currentCode,
			IConTypologySelection selection,
			IMementoService mementoService,
			IPropertyGrid propertyGrid)
		{
			var instance = new ManagerDlgVM(
				client,
				synchronizer,
				proposer,
				conDesignRepository,
				currentTypology,
				currentCode,
				selection,
				mementoService,
				propertyGrid);

			await instance.InitializeAsync();
			return instance;
		}

		private ManagerDlgVM(
			IConnectionLibraryCloudClient client,
			IDesignSetSynchronizer synchronizer,
			IConDesignProposer proposer,
			IConDesignRepository conDesignRepository,
			ConTypology currentTypology,
			string currentCode,
			IConTypologySelection selection,
			IMementoService mementoService,
			IPropertyGrid propertyGrid)
		{
			this.MementoService = mementoService;

			this.conDesignProposer = proposer;
			this.conDesignRepository = conDesignRepository;
			this.client = client;
			this.typology = currentTypology;

			this.synchronizer = synchronizer;

			this.propertyGrid = propertyGrid;

			// Blocks the constructor until the licence check finishes; the helper name indicates
			// it waits off the UI thread. Only a reserved ML trainer seat turns on developer mode,
			// which gates the Train ML button.
			this.isDeveloperModeEnabled = Task.Run(async () =>
					await LicenseObjectFactory.CreateInstance<ISeatStatusProvider>().IsFeatureReservedAsync(FeatureId.NngSeatMltrainer, CancellationToken.None))
					.GetResultFromAwaiterOnNonUiThread();

			var countryCode = CodeTypeHelper.ToOpenModelCountryCode(currentCode);
			// Options for loading items; the IDEA set is excluded here, so later filtering can
			// never bring those items back.
			this.proposingOptions = new ProposalFilteringOptions(countryCode)
			{
				DesignSetTypeFilterCriteria = new DesignSetTypeFilterCriteria
				{
						IdeaSet = false,
				},
			};

			// Clone proposing options for filtering options used during item filtering.
			this.filteringOptions = new ProposalFilteringOptions(countryCode)
			{
				DesignSetTypeFilterCriteria = new DesignSetTypeFilterCriteria
				{
						IdeaSet = false,
				},
			};

			// CDSSelection gets the same criteria object that filteringOptions uses, so checkbox
			// changes there act directly on the filter.
			this.CDSSelection = new CDSSelectionVM(mementoService, this.filteringOptions.DesignSetTypeFilterCriteria);
			this.TrainMlCommand = new DelegateCommand(() => this.OnTrainMlCommandAsync());
			this.EditCommand = new DelegateCommand(
			() => this.OnEditCommand(),
			() =>
			{
				if (this.IsBusy)
				{
					ideaLogger.LogTrace("CanEdit returns false, because the dialog is Busy.");
					return false;
				}

				if (this.SelectedDesignItem == null)
				{
					ideaLogger.LogTrace("CanEdit returns false, because no item is selected.");
					return false;
				}

				ideaLogger.LogTrace("CanEdit returns true.");
				return true;
			});
			this.CancelCommand = new DelegateCommand(() => this.OnCancelCommand(), () =>
			{
				if (this.IsBusy)
				{
					ideaLogger.LogTrace("CanCancel returns false, because the dialog is Busy.");
					return false;
				}

				ideaLogger.LogTrace("CanCancel returns true.");
				return true;
			});

			this.DeleteCommand = new DelegateCommand(() => this.OnDeleteCommand(), () =>
			{
				if (this.IsBusy)
				{
					ideaLogger.LogTrace("CanDelete returns false, because the dialog is Busy.");
					return false;
				}

				if (this.SelectedDesignItem == null)
				{
					ideaLogger.LogTrace("CanDelete returns false, because no item is selected.");
					return false;
				}

				ideaLogger.LogTrace("CanDelete returns true.");
				return true;
			});

			this.CloseCommand = new DelegateCommand<ManagerDlg>(a => this.OnCloseCommand(a), a =>
			{
				if (this.IsBusy)
				{
					ideaLogger.LogTrace("CanClose returns false, because the dialog is Busy.");
					return false;
				}

				ideaLogger.LogTrace("CanClose returns true.");
				return true;
			});

			this.SaveCommand = new DelegateCommand(() => this.OnSaveCommand(), () =>
			{
				if (this.IsBusy)
				{
					ideaLogger.LogTrace("CanSave returns false, because the dialog is Busy.");
					return false;
				}

				ideaLogger.LogTrace("CanSave returns true.");
				return true;
			});
		}

		/// <summary>
		/// Synchronizes changes from proposer with current dialog.
		/// </summary>
		private async Task InitializeAsync()
		{
			await this.ReloadProposedItemsAsync();
		}

		/// <summary>
		/// Restores the remembered values into this VM and then into CDSSelection; OnClose stores
		/// them in the same order.
		/// </summary>
		public void OnInit()
		{
			MementoService.LoadValues(this);
			CDSSelection.OnInit();
		}

		public void OnClose()
		{
			MementoService.StoreValues(this);
			CDSSelection.OnClose();
		}

		/// <summary>
		/// Represents method for closing dialog window.
		/// </summary>
		private void OnCloseCommand(ManagerDlg dlg)
		{
			ideaLogger.LogInformation("Clicked Close.");
			ideaLogger.LogEventInformation(new NavigationClickEvent("Close", "button"), screenName);

			// A confirmation prompt is shown only when the selected item has unsaved changes.
			// Answering No, or closing the prompt (null result), keeps the dialog open.
			if (this.SelectedDesignItem != null && this.SelectedDesignItem.IsDirty)
			{
				ideaLogger.LogDebug("Showing confirmation dialog.");
				MessageDialog.YesNo(
					Properties.Resources.CancelPromptTitle,
					Properties.Resources.CancelPromptMessage,
					MessageDesign.Dark,
					result =>
					{
						ideaLogger.LogDebug("Confirmation dialog wa closed with result {Result}.", result);
						if (result.GetValueOrDefault())
						{
							ideaLogger.LogDebug("Closing dialog...");
							dlg.Close();

							ideaLogger.LogEventInformation(new NavigationClickEvent("Cancel", "button"), screenName);
						}
					});
			}
			else
			{
				ideaLogger.LogDebug("Closing without showing confirmation dialog.");

				ideaLogger.LogEventInformation(new NavigationClickEvent("Cancel", "button"), screenName);
				dlg.Close(false);
			}
		}

		/// <summary>
		/// Represents method for channeling training of ml model
		/// </summary>
		private async void OnTrainMlCommandAsync()
		{
			ideaLogger.LogEventInformation(new NavigationClickEvent("Train ML", "button"), screenName);
			// SelectedDesignItem must be non-null here. The button is enabled only after an item
			// was selected, because the setter sets IsTrainMlButtonEnabled.
			try
			{
				await this.client.PublishDesignItemForTrainingAsync(this.SelectedDesignItem.DesignItem.ConDesignItemId, CancellationToken.None);
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("Failed to publish design item for training", ex);
				return;
			}

			MessageBox.Show(ConDesignBrowserUI.Properties.Resources.ParametricTemplateSuccessfullyPublished, ConDesignBrowserUI.Properties.Resources.Success, MessageBoxButton.OK);
		}

		/// <summary>
		/// Represents method for enabling edit mode of currently selected item.
		/// </summary>
		private void OnEditCommand()
		{
			ideaLogger.LogInformation("Clicked Edit.");
			ideaLogger.LogEventInformation(new NavigationClickEvent("Edit", "button"), screenName);

			this.IsEditing = true;
			this.SelectedDesignItem.IsEditMode = true;
		}

		/// <summary>
		/// Represents method for canceling editing of currently selected item.
		/// </summary>
		private void OnCancelCommand()
		{
			ideaLogger.LogInformation("Clicked Cancel.");
			ideaLogger.LogEventInformation(new NavigationClickEvent("Cancel", "button"), screenName);

			// SelectedDesignItem must be non-null here; CancelEditing dereferences it as well.
			if (this.SelectedDesignItem.IsDirty)
			{
				ideaLogger.LogDebug("Selected item's data were changed, showing confirmation dialog.");
				MessageDialog.YesNo(
					Properties.Resources.CancelPromptTitle,
					Properties.Resources.CancelPromptMessage,
					MessageDesign.Dark,
					result =>
					{
						ideaLogger.LogDebug("Confirmation dialog was closed with result {Result}.", result);
						if (result.GetValueOrDefault())
						{
							this.CancelEditing();
						}
					});
			}
			else
			{
				ideaLogger.LogDebug("Selected item's data were not changed.");
				this.CancelEditing();
			}
		}

		private void CancelEditing()
		{
			ideaLogger.LogDebug("Cancelling the edit mode.");

			this.IsEditing = false;
			this.SelectedDesignItem.IsEditMode = false;
			// Edit mode is switched off before the old values are restored, so the restore is not
			// treated as a user edit.
			this.SelectedDesignItem.RestoreValues();

			// force reload
			var designItem = this.SelectedDesignItem;
			this.SelectedDesignItem = null;
			this.SelectedDesignItem = designItem;
			designItem.SetPropertyGrid();
			this.RaisePropertyChanged(nameof(this.SelectedDesignItem));
		}

		/// <summary>
		/// Reloads all items proposed from the repository based on connection design parameters defined in
		/// <see cref="proposingOptions"/>.
		/// </summary>
		/// <remarks>
		/// This could be potentially slow. The worst thing being that this might be called after each CRUD operation
		/// repository performs that has any impact on the currently proposed items.
		/// </remarks>
		private async Task ReloadProposedItemsAsync()
		{
			// Rebuilds all item VMs: first it proposes items, then it attaches cached or fetched
			// pictures and their sets, and finally it refilters.
			var watch = Stopwatch.StartNew();
			var itemVmData = new ConcurrentQueue<(IConDesignItem ConDesignItem, byte[] PictureData, ConDesignSet Set)>();

			ideaLogger.LogDebug("Reading data start.");

			Guid ideaSetId = new Guid(Constants.PrideZaDesignSetID);
			ideaLogger.LogTrace("IDEA set id is {ConDesignSetId}.", ideaSetId.ToString());

			// Design sets are fetched once per reload; the lambda below looks up each item's set
			// type in this list. First() throws if an id has no matching set.
			var designSets = this.conDesignProposer.ProposeDesignSets();

			// This call might be a bit slower, because it does the actual proposing.
			var proposedItems = this.conDesignProposer.ProposeItems(
				this.proposingOptions,
				conDesignItemId => designSets.Where(set => set.Id == conDesignItemId).First().Type
				/* no specific proposer here, we want them all */);

			ideaLogger.LogDebug("Obtained {Count} non-IDEA set propose items for all topologies.", proposedItems.Count());

			var proposeResultsWithoutIdeaset = new ConcurrentQueue<IConDesignItem>(proposedItems);

			// All passes share one queue, and each item is dequeued only once, so every proposed
			// item is processed exactly once whatever the pass count.
			for (int i = 0; i < 4; i++)
			{
				ideaLogger.LogTrace("Started picture worker thread");

				IConDesignItem taskToProcess = null;
				while (proposeResultsWithoutIdeaset.TryDequeue(out taskToProcess))
				{
					// we cached it in memory for easier access, "upload pictures just once"
					byte[] pictureData = null;
					// The cache lives as long as this VM, so later reloads (after save or delete)
					// read each picture from the repository only once per item id.
					if (this.picturesCache.ContainsKey(taskToProcess.ConDesignItemId))
					{
						pictureData = this.picturesCache[taskToProcess.ConDesignItemId];
						ideaLogger.LogTrace(
							"Obtained {Count} bytes of picture data for con design item '{ConBrowser_DesignItemId}' from cache.",
							pictureData.Length,
							taskToProcess.ConDesignItemId);
					}

					if (pictureData == null)
					{
						ideaLogger.LogTrace("Getting picture data for '{ConBrowser_DesignItemId}' from repository...", taskToProcess.ConDesignItemId);
						pictureData = await this.conDesignRepository.GetPictureAsync(taskToProcess.ConDesignItemId);
						ideaLogger.LogTrace("Obtained {Count} bytes of picture data for '{ConBrowser_DesignItemId}' from repository.", pictureData.Length, taskToProcess.ConDesignItemId);

						// Since picture data cannot be cached from file for long, lets give it a chance at least to cache it on first use.
						this.picturesCache[taskToProcess.ConDesignItemId] = pictureData;
					}

					// Each tuple carries the item's own design set, which the filter and the
					// save/delete events need.
					itemVmData.Enqueue((taskToProcess, pictureData, this.conDesignProposer.GetDesignSet(taskToProcess.ConDesignSetId)));
				}
				taskToProcess = null;
			}

			ideaLogger.LogDebug("Constructing {Count} picture VMs.", itemVmData.Count());
			// This is a deferred query. Every enumeration (Count below, each refilter) builds new
			// DesignItemVM objects, so a refilter replaces the instances and drops any unsaved
			// edits held on the old ones. Newest items come first.
			this.designItemVMs = itemVmData.OrderByDescending(x => x.ConDesignItem.Created).Select(data => new DesignItemVM(data.ConDesignItem, data.PictureData, data.Set, this.propertyGrid));

			ideaLogger.LogDebug("Constructed {Count} design items VMs.", this.designItemVMs.Count());

			watch.Stop();
			ideaLogger.LogDebug("Reading data end. Elapsed {Elapsed} ms.", watch.ElapsedMilliseconds);

			// Publishes the new list; this also selects the first visible item, or shows the tip
			// when none match.
			this.RefilterDesignItems();
		}

		/// <summary>
		/// Reloads already proposed items with current filter and refreshes the UI.
		/// </summary>
		private void RefilterDesignItems()
		{
			var watch = Stopwatch.StartNew();

			ideaLogger.LogDebug("Filtering {Count} design items VMs using current filter {Filter}.", this.designItemVMs.Count(), this.filteringOptions);

			// Filtering runs over all loaded VMs against the current private/company criteria;
			// proposalFilter also receives the item's set.
			var dessis = this.designItemVMs.Where(ax => this.proposalFilter.Contains(this.filteringOptions, ax.DesignItem, ax.DesignSet));

			this.DesignItems = new ObservableCollection<DesignItemVM>(dessis);
			// On an empty result FirstOrDefault is null. The setter ignores null, so the previous
			// item stays selected, while IsTipVisible below becomes true.
			this.SelectedDesignItem = this.DesignItems.FirstOrDefault();
			this.IsTipVisible = this.SelectedDesignItem == null;

			watch.Stop();
			ideaLogger.LogDebug("Filtering data end. Elapsed {Elapsed} ms.", watch.ElapsedMilliseconds);
		}

		/// <summary>
		/// Represents method for saving changed values to currently selected item.
		/// </summary>
		private async void OnSaveCommand()
		{
			try
			{
				ideaLogger.LogInformation("Clicked Save.");
				ideaLogger.LogEventInformation(new NavigationClickEvent("Save", "button"), screenName);

				// Busy is set before any await, so every command stays disabled for the whole
				// save, including the cloud pull and the reload.
				this.IsBusy = true;
				var item = this.SelectedDesignItem.DesignItem;

				ideaLogger.LogDebug(
					"Storing new values to design item '{ConBrowser_DesignItemId}', name = '{ConBrowser_DesignItemName}', design code = '{DesignCode}', version = '{Version}'.",
					item.ConDesignItemId,
					this.SelectedDesignItem.Name,
					this.SelectedDesignItem.DesignCode,
					this.SelectedDesignItem.Version);

				// The edited values are copied from the VM onto the underlying item before upload;
				// the upload sends this same item object.
				item.DesignCode = this.SelectedDesignItem.DesignCode;
				item.Version = this.SelectedDesignItem.Version;
				item.Name = this.SelectedDesignItem.Name;
				item.LoadTransferType = this.SelectedDesignItem.LoadingType;

				ideaLogger.LogDebug("Saving item with id {ConBrowser_DesignItemId}", item.ConDesignItemId.ToString());
				
				await this.client.UpdateDesignItemAsync(item, CancellationToken.None);
				ideaLogger.LogEventInformation(
					new DesignSolutionUpdatedEvent(
						item.ConDesignItemId.ToString(),
						this.selectedDesignItem.DesignSet.Type.ToString()));

				ideaLogger.LogDebug("Synchronizing Connection Browser data");

				// After the update, a full pull from the cloud is done so the local proposer data
				// includes the change before the items are reloaded.
				await this.synchronizer.PullAllDataFromCloudAsync(CancellationToken.None);

				// After the awaits above, the continuation may not run on the UI thread. Bound
				// state is therefore changed through the dispatcher.
				Application.Current.Dispatcher.Invoke(() =>
				{
					this.IsBusy = false;
					this.IsEditing = false;
				});

				// do jsme to dali mimo dispatcher, s tim se neceka, proto samostatny invoke
				Application.Current.Dispatcher.Invoke(() =>
				{
					ideaLogger.LogDebug("Item saved '{ConBrowser_DesignItemId}'.", item.ConDesignItemId);

					ideaLogger.LogDebug("Showing save confirmation dialog...");
					MessageDialog.MessageTreadSafe(
						Properties.Resources.SaveInfoTitle,
						Properties.Resources.SaveInfoMessage,
						MessageDesign.Default);

					ideaLogger.LogDebug("Save confirmation dialog closed.");
				});

				// The reload rebuilds every VM, so the saved item is shown from fresh data. Any
				// exception from the reload also falls into the failure dialog below.
				await this.ReloadProposedItemsAsync();
			}
			catch (Exception ex)
			{
				// Every failure path clears Busy and Editing, so the dialog never stays locked
				// after an error.
				ideaLogger.LogError("Failed to save data of the edited design item", ex);

				Application.Current.Dispatcher.Invoke(() =>
				{
					this.IsBusy = false;
					this.IsEditing = false;

					ideaLogger.LogDebug("Showing saving failure dialog...");
					MessageDialog.MessageTreadSafe(
						Properties.Resources.SaveFailedTitle,
						Properties.Resources.SaveFailedMessage,
						MessageDesign.Red);

					ideaLogger.LogDebug("Saving failure dialog closed.");
				});
			}
		}

		/// <summary>
		/// Represents method for deleting currently selected item.
		/// </summary>
		private async void OnDeleteCommand()
		{
			ideaLogger.LogInformation("Clicked Delete.");
			ideaLogger.LogEventInformation(new NavigationClickEvent("Delete", "button"), screenName);

			ideaLogger.LogDebug("Showing deletion prompt dialog...");
			// Only a callback that runs before YesNo returns can set this. If the prompt is
			// dismissed or returns null, nothing is deleted.
			bool? delete = null;
			MessageDialog.YesNo(
				Properties.Resources.DeletePromptTitle,
				Properties.Resources.DeletePromptMessage,
				MessageDesign.Delete,
				result => delete = result);

			ideaLogger.LogDebug("Deletion prompt dialog result = {Result}.", delete);
			if (delete == true)
			{
				// Busy is set only after confirmation, so answering No leaves the commands
				// enabled.
				this.IsBusy = true;

				// The item is captured before the awaits because the reload afterwards replaces
				// SelectedDesignItem.
				var selectedItem = this.SelectedDesignItem.DesignItem;

				try
				{
					await this.client.DeleteDesignItemAsync(selectedItem.ConDesignItemId, CancellationToken.None);

					ideaLogger.LogEventInformation(
						new DesignSolutionDeletedEvent(
							selectedItem.ConDesignItemId.ToString(),
							this.selectedDesignItem.DesignSet.Type.ToString()));

					// Same order as in save: delete in the cloud, log the event, pull all data,
					// then reload the list.
					await this.synchronizer.PullAllDataFromCloudAsync(CancellationToken.None);

					Application.Current.Dispatcher.Invoke(() =>
					{
						this.IsBusy = false;
						this.IsEditing = false;

						ideaLogger.LogDebug("Showing deletion confirmation dialog...");
						MessageDialog.MessageTreadSafe(
							Properties.Resources.DeleteInfoTitle,
							Properties.Resources.DeleteInfoMessage,
							MessageDesign.Default);

						ideaLogger.LogDebug("Deletion confirmation dialog closed.");
					});

					// The reload rebuilds the list without the deleted item and selects the first
					// remaining one.
					await this.ReloadProposedItemsAsync();
				}
				catch (Exception ex)
				{
					ideaLogger.LogError("Failed to delete item {ConBrowser_DesignItemId}", ex, selectedItem.ConDesignItemId);

					Application.Current.Dispatcher.Invoke(() =>
					{
						this.IsBusy = false;
						this.IsEditing = false;

						ideaLogger.LogDebug("Showing deletion failure dialog...");

						MessageDialog.MessageTreadSafe(
							Properties.Resources.DeleteFailedTitle,
							Properties.Resources.DeleteFailedMessage,
							MessageDesign.Red);

						ideaLogger.LogDebug("Deletion failure dialog closed.");
					});
				}
			}
		}

		private void RaiseCommandsCanExecute()
		{
			this.EditCommand.RaiseCanExecuteChanged();
			this.SaveCommand.RaiseCanExecuteChanged();
			this.DeleteCommand.RaiseCanExecuteChanged();
			this.CancelCommand.RaiseCanExecuteChanged();
			this.CloseCommand.RaiseCanExecuteChanged();
		}
	}
}
