/*
 * View model for the connection design browser. It asks a proposer for design items matching the
 * required typology and wraps each item, with its picture and design set, into a
 * SolutionListItemVM row. The rows are exposed through a sorted, filterable collection view with a
 * current selection and an apply command. The constructor wires the filter bar and design-set
 * selection view models to one shared ProposalFilteringOptions, and CreateAsync then awaits the
 * first load. A property change from either child refreshes the view, reloading first when the
 * typology changed; a reload overtaken by a newer one discards its results.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Data;
using PrideZa.Mvvm.Vm;
using PrideZa.ConDesignProposer.Common;
using System.Linq;
using PrideZa.Diagnostics;
using System.ComponentModel;
using GALVENO.Common;
using System.Windows;
using PrideZa.Mvvm.Command;
using System.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Common.Memento;
using PrideZa.PropertyGrid;
using System.Threading;

namespace ConDesignBrowserUI.ViewModel
{
    public partial class ConDesignBrowserDlgVM : NotifyPropertyChangedImpl, IDisposable
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.proposer.ui");

        private readonly IConDesignRepository myConDesignRepository;
        private readonly IDesignSetSynchronizer designSetSynchronizer;
        private readonly ProposalFilter proposalFilter = new ProposalFilter();

        private readonly IConDesignProposer myProposer;

        /// <summary>
        /// View of filtered items
        /// </summary>
        private ICollectionView itemsView;
        private SolutionListItemVM selectedSolution;
        /// <summary>
        /// Each reload increments this and keeps its own copy; after the cloud pull and after
        /// building rows it compares the two and returns early if a newer reload has started
        /// meanwhile.
        /// </summary>
        private int reloadGeneration;

        private IMementoService MementoService { get; set;  }

        /// <summary>
        /// If this event is used, connection templates are applied to the connection directly by the connection browser 
        /// </summary>
        private Action<IConDesignItem,ConTypology, string, Action> myOnApply;

        /// <summary>
        /// The constructor is private, so this is the way to obtain an instance. It awaits the
        /// initial reload so the returned view model normally already has ItemsView set, which the
        /// change handler and CanApplyDesignSolutionCmd dereference without null checks.
        /// </summary>
        public static async Task<ConDesignBrowserDlgVM> CreateAsync(
            IConDesignProposer proposer, 
            IConDesignRepository conDesignRepository, 
            IDesignSetSynchronizer designSetSynchronizer,
            ConTypology requiredTopology, 
            string currentCode, 
            IConTypologySelection selection, 
            Action<IConDesignItem, ConTypology, string, Action> onApply, 
            IMementoService mementoService, 
            IPropertyGrid propertyGrid,
            FilterBarVM.SceneRightClickFiltering sceneRightClickFiltering = FilterBarVM.SceneRightClickFiltering.None)
        {
            var instance = new ConDesignBrowserDlgVM(proposer, conDesignRepository, designSetSynchronizer, requiredTopology, currentCode, selection, onApply, mementoService, propertyGrid, sceneRightClickFiltering);
            await instance.InitializeAsync();
            return instance;
        }

        private ConDesignBrowserDlgVM(
            IConDesignProposer proposer, 
            IConDesignRepository conDesignRepository, 
            IDesignSetSynchronizer designSetSynchronizer,
            ConTypology requiredTopology, 
            string currentCode, 
            IConTypologySelection selection, 
            Action<IConDesignItem, ConTypology, string, Action> onApply, 
            IMementoService mementoService,
            IPropertyGrid propertyGrid,
            FilterBarVM.SceneRightClickFiltering sceneRightClickFiltering = FilterBarVM.SceneRightClickFiltering.None )
        {
            MementoService = mementoService;

            this.myProposer = proposer;
            this.myConDesignRepository = conDesignRepository;
            this.designSetSynchronizer = designSetSynchronizer;
            this.myOnApply = onApply;
            this.CurrentDesignCode = SyneLin.WsLibCssService.CodeTypeHelper.ToOpenModelCountryCode(currentCode);
            this.propertyGrid = propertyGrid;

            // One options object is shared: the filter bar receives it, and the design-set
            // selection receives its DesignSetTypeFilterCriteria, so both children edit the same
            // criteria.
            var itemFiltering = new ProposalFilteringOptions(CurrentDesignCode)
            {
                RequiredTypology = requiredTopology,

                DesignSetTypeFilterCriteria = new DesignSetTypeFilterCriteria()
            };

            // Only Anchor and Modify preset a criterion to Yes; None, ConnectTo and any other
            // value leave the options as built.
            switch(sceneRightClickFiltering)
            {
                case FilterBarVM.SceneRightClickFiltering.Anchor:
                    itemFiltering.Anchor = TripleState.Yes;
                    break;
                case FilterBarVM.SceneRightClickFiltering.Modify:
                    itemFiltering.Modification = TripleState.Yes;
                    break;
                case FilterBarVM.SceneRightClickFiltering.None:
                    break;
                case FilterBarVM.SceneRightClickFiltering.ConnectTo:
                    break;
                default:
                    break;
            }

            FilterBar = new FilterBarVM(requiredTopology, itemFiltering, currentCode, selection, MementoService);
            FilterBar.PropertyChanged += FilterBar_PropertyChanged;

            CDSSelection = new CDSSelectionVM(MementoService, itemFiltering.DesignSetTypeFilterCriteria);
            // Both children feed the same handler, so toggling a design set refreshes the view
            // exactly like a filter-bar change.
            CDSSelection.PropertyChanged += FilterBar_PropertyChanged;

            this.ApplyDesignSolutionCmd = new DelegateCommand(OnApplyDesignSolutionCmd, CanApplyDesignSolutionCmd);
        }

        private async Task InitializeAsync()
        {

            ideaLogger.LogDebug($"Loading initial proposed data");
            await ReloadProposedItemsAsync();
        }

        /// <summary>
        /// Currently selected design code for the loaded model.
        /// </summary>
        public SyneLin.OpenModel.CountryCode CurrentDesignCode { get; private set; }

        public FilterBarVM FilterBar { get; set; }

        /// <summary>
        /// IDEA set vm
        /// </summary>
        public CDSSelectionVM CDSSelection { get; set; }

        /// <summary>
        /// Filtered list of items
        /// </summary>
        public ICollectionView ItemsView
        {
            get { return itemsView; }
            internal set
            {
                itemsView = value;
                RaisePropertyChanged(nameof(ItemsView));
            }
        }

        private bool isTipVisible = true;

        public bool IsTipVisible
        {
            get { return isTipVisible; }
            internal set
            {
                isTipVisible = value;
                RaisePropertyChanged(nameof(IsTipVisible));
            }
        }

        public SolutionListItemVM SelectedSolution
        {
            get { return selectedSolution; }
            set 
            {
                // Null and repeated assignments are ignored, so the selection cannot be cleared
                // here. When the filtered view is empty, the handler assigns a null current item
                // and the previous selection stays.
                if (value != null && selectedSolution != value)
                {
                    selectedSolution = value;
                    SelectedSolution.SetPropertyGrid();
                    RaisePropertyChanged(nameof(SelectedSolution));
                    ApplyDesignSolutionCmd.RaiseCanExecuteChanged();
                }
            }
        }

        public DelegateCommand ApplyDesignSolutionCmd { get; }

        #region memento

        /// <summary>
        /// Loads this instance's values first, then each child's; OnClose stores them in the same
        /// order.
        /// </summary>
        public void OnInit()
        {
            MementoService?.LoadValues(this);
            FilterBar.OnInit();
            CDSSelection.OnInit();
        }

        public void OnClose()
        {
            MementoService?.StoreValues(this);
            FilterBar.OnClose();
            CDSSelection.OnClose();
        }
        #endregion

        /// <summary>
        /// Async void because it is an event handler; an exception from the awaited reload cannot
        /// be caught by whoever raised the event.
        /// </summary>
        private async void FilterBar_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // NOTE: do not forget to update the logging message below when updating this method.
            ideaLogger.LogTrace("Filter bar property {Property} changed.", e.PropertyName);

            // if required topology changes then new proposed items need to be loaded
            if (e.PropertyName == nameof(FilterBar.Topology))
            {
                ideaLogger.LogDebug($"Reloading the proposed items after the required topology change");
                await ReloadProposedItemsAsync();
            }

            ideaLogger.LogDebug("Refreshing data based on the current filter settings: IDEA set active = {IdeaSetActive}, private set active = {PrivateSetActive}, company set active = {CompanySetActive}, bolted = {BoltedActive}, welded = {WeldedActive}, anchor = {AnchorActive}, cleat = {CleatActive}, modification = {ModificationActive}, moment = {MomentActive}, shear = {ShearActive}, truss = {TrussActive}, parametric = {ParametricActive}, full text = '{FullTextQuery}'.",
                CDSSelection?.IdeaSet, CDSSelection?.PrivateSet, CDSSelection?.CompanySet, FilterBar?.Bolted, FilterBar?.Welded, FilterBar?.Anchor, FilterBar?.Cleat, FilterBar?.Modification, FilterBar?.Moment, FilterBar?.Shear, FilterBar?.Truss, FilterBar?.Parametric, FilterBar?.FullText);
            IsTipVisible = SelectedSolution == null;

            ideaLogger.LogDebug("Refreshing the items view using the filter '{Filter}'...", FilterBar?.GetFilteringOptions());
            // Refresh reapplies the FilterItem predicate to every row against the updated shared
            // criteria.
            ItemsView.Refresh();

            ideaLogger.LogTrace($"Moving to the first item");
            ItemsView.MoveCurrentToFirst();
            // Reselects the first row that passes the filter; if none passes, CurrentItem is null
            // and the setter keeps the old selection.
            SelectedSolution = ItemsView.CurrentItem as SolutionListItemVM;
            ApplyDesignSolutionCmd.RaiseCanExecuteChanged();
        }

        private async Task ReloadProposedItemsAsync()
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            int generation = ++reloadGeneration;
            ideaLogger.LogDebug($"ReloadProposedItemsAsync start.");

            var requiredTopology = FilterBar.GetFilteringOptions().RequiredTypology;
            ideaLogger.LogDebug("Running Propose function for topology '{Topology}'...", requiredTopology);

            // The fetch uses options built only from typology and design code, so the other
            // filters do not narrow what is proposed; they act later through the view's predicate.
            var proposeFilteringOptions = ProposalFilteringOptions.FromRequiredTypology(requiredTopology, CurrentDesignCode);
            var setTypeCache = new Dictionary<Guid, ConDesignSetType>();
            int privateSet = 0;
            int companySet = 0;
            int ideaSet = 0;

            // Waits for the cloud pull to finish before proposing; with CancellationToken.None it
            // cannot be cancelled, so the stale-generation check follows it.
            await designSetSynchronizer.PullAllDataFromCloudAsync(CancellationToken.None);
            if (generation != reloadGeneration)
            {
                return;
            }
            proposedDesignItems = myProposer.ProposeItems(proposeFilteringOptions);

            ideaLogger.LogDebug("Obtained {Count} items from Propose for topology '{Topology}'.", proposedDesignItems.Count(), requiredTopology);

            // Items are processed concurrently, each awaiting its own picture; Task.WhenAll
            // returns the rows in source order regardless of completion order.
            IEnumerable<SolutionListItemVM> list = await Task.WhenAll(proposedDesignItems.Select(async (item) =>
            {
                ideaLogger.LogTrace("Processing item with id = '{ConBrowser_DesignItemId}', name = '{ConBrowser_DesignItemName}', picture id = '{ConBrowser_DesignItemPictureId}'...", item.ConDesignItemId, item.Name, item.PictureId);
                byte[] picture = await myConDesignRepository.GetPictureAsync(item.ConDesignItemId);

                var set = myProposer.GetDesignSet(item.ConDesignSetId);
                SolutionListItemVM model = new SolutionListItemVM(item, picture, set, propertyGrid);
                setTypeCache[model.DesignSet.Id] = model.DesignSet.Type;

                switch(model.DesignSet.Type)
                {
                    case ConDesignSetType.Company:
                        companySet++;
                        break;
                    case ConDesignSetType.Private:
                        privateSet++;
                        break;
                    case ConDesignSetType.IdeaLib:
                        ideaSet++; 
                        break;
                    default:
                        break;
                }

                return model;
            }));

            // Rows sort by set kind: Idea first, Private or Personal second, Company third,
            // anything else last. Within a kind, parametric rows come before others, then newest
            // Created first. For example, a non-parametric Private row precedes a parametric
            // Company row. The query is deferred, so it runs again each time the list is
            // enumerated.
            list = list.OrderBy((item) =>
            {
                switch (item.CDSType)
                {
                    case "Idea":
                        return 1;
                    case "Private":
                    case "Personal":
                        return 2;
                    case "Company":
                        return 3;
                    default:
                        return 4;
                }
            }).ThenByDescending(x => x.IsParametric).ThenByDescending(x => x.Created);

            // Second check, made after the rows are built, so an overtaken reload never replaces
            // the view a newer one may already have published.
            if (generation != reloadGeneration)
            {
                return;
            }

            ideaLogger.LogEventInformation(new ProposeEvent(list.Count(), ideaSet, companySet, privateSet));

            // The new view gets the FilterItem predicate, then its first passing row becomes the
            // selection, which also updates the property grid.
            ItemsView = CollectionViewSource.GetDefaultView(list);
            isTipVisible = true;
            this.ItemsView.Filter += new Predicate<object>(FilterItem);
            ItemsView.MoveCurrentToFirst();
            SelectedSolution = ItemsView.CurrentItem as SolutionListItemVM;

            stopwatch.Stop();
            ideaLogger.LogDebug("ReloadProposedItemsAsync end. Elapsed {Elapsed} ms.", stopwatch.ElapsedMilliseconds);
        }

        private void OnApplyDesignSolutionCmd()
        {
            NavigationClickEvent clickEvent = new NavigationClickEvent("Apply template to the partial typology selection", "button");
            ideaLogger.LogEventInformation(clickEvent, "Connection design proposer");

            if (SelectedSolution != null)
            {
                // The callback receives the item, the current required typology and the row name,
                // plus an action that resets the filter bar's typology selection to a new
                // ConTypology; whether that action runs is up to the callback.
                myOnApply?.Invoke(SelectedSolution.GetItem(), FilterBar.GetFilteringOptions().RequiredTypology, selectedSolution.Name, ()=> { FilterBar.TypologySelection.SelectedTypology = new ConTypology(); });
                LogTemplateToSeq(SelectedSolution);
            }
        }

        /// <summary>
        /// Writes one structured log entry describing the applied template: parametric flag, set
        /// type, name and id.
        /// </summary>
        internal static void LogTemplateToSeq(SolutionListItemVM selectedSolution)
        {
            string message = "Applied template has parameters. IsParametricTemplateUsed: {IsParametricTemplateUsed},  CDS: {CDS},  UsedTemplateName: {UsedTemplateName}, IdeaSetItemGuid: {IdeaSetItemGuid}";
            ideaLogger.LogInformation(message, selectedSolution.IsParametric, selectedSolution.CDSType, selectedSolution.Name, selectedSolution.Id);
        }

        private bool CanApplyDesignSolutionCmd()
        {
            // All three must be non-null; this also assumes ItemsView and FilterBar are still set,
            // so it is not meant to be called after Dispose.
            return ItemsView.CurrentItem != null && SelectedSolution != null && FilterBar.TypologySelection.SelectedTypology != null;
        }

        #region IDisposable

        private bool disposedValue;
        private IEnumerable<IConDesignItem> proposedDesignItems;
        private IPropertyGrid propertyGrid;

        /// <summary>
        /// Detaches the handlers from both children and from the view's filter, disposes the filter
        /// bar and drops references. The disposedValue flag makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    FilterBar.PropertyChanged -= FilterBar_PropertyChanged;
                    ItemsView.Filter -= FilterItem;
                    FilterBar.Dispose();
                    FilterBar = null;

                    CDSSelection.PropertyChanged -= FilterBar_PropertyChanged;
                    CDSSelection = null;

                    myOnApply = null;
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
