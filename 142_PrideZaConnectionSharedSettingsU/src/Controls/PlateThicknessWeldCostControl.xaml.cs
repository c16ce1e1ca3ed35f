namespace PrideZa.ConnectionSharedSettings.UI.Controls
{
    using SyneLin.Common;
    using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
    using PrideZa.ConnectionSharedSettings.UI.Controls.ViewModels;
    using PrideZa.ConnectionSharedSettings.UI.ViewModels;
    using PrideZa.ConnectionSharedSettings.UI.Views;
    using PrideZa.Mvvm.Command;
    using PrideZa.PropertyGrid.Controls;
    using PrideZa.PropertyGrid.Presentation.Properties;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Control for editing plate thickness weld costs.
    /// </summary>
    public partial class PlateThicknessWeldCostControl : StandardPGWithUnitsControl<PlateThicknessWeldUnitCosts>
    {
        private string weightUnitSign;

        private string? currencyUnitSign;

        // This field stores default unit cost. It is used when adding new thickness.
        private double defaultUnitCost;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlateThicknessWeldCostControl"/> class.
        /// </summary>
        public PlateThicknessWeldCostControl()
        {
            InitializeComponent();

            DataContext = this;
            AddThicknessCommand = new DelegateCommand(() => OnAddThickness());
            DeleteThicknessCommand = new DelegateCommand<PlateThicknessWeldCostVM>((item) =>
                    OnDeleteThickness(item));
            // Hooks rows added after construction so that edits inside a row reach
            // UnitCost_PropertyChanged.
            UnitCosts.CollectionChanged += UnitCosts_CollectionChanged;
        }

        /// <summary>
        /// Add, Remove items from item list.
        /// </summary>
        /// <param name="sender">The sender of the event. Not used in this method.</param>
        /// <param name="e">The event arguments.</param>
        private void UnitCosts_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // A Clear raises a Reset event that carries neither NewItems nor OldItems, so both
            // lists are checked for null.
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    ((PlateThicknessWeldCostVM)item).PropertyChanged += UnitCost_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    ((PlateThicknessWeldCostVM)item).PropertyChanged -= UnitCost_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the command for adding a thickness.
        /// </summary>
        public ICommand? AddThicknessCommand { get; set; }

        /// <summary>
        /// Gets or sets the command for deleting a thickness.
        /// </summary>
        public ICommand? DeleteThicknessCommand { get; set; }

        /// <summary>
        /// The unit cost sign. Constructed from currency and weight unit symbols.
        /// </summary>
        public string UnitCostSign => $"{currencyUnitSign}/{weightUnitSign}";

        /// <summary>
        /// The unit costs.
        /// </summary>
        public ObservableCollection<PlateThicknessWeldCostVM> UnitCosts { get; } = [];

        /// <summary>
        /// Handles the PropertyChanged event of a unit cost control element (thickness, unit cost).
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        private void UnitCost_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Any edit inside a row rebuilds the whole model from every row in the current list
            // order. Unlike UpdateThicknessUnitCosts, this path does not sort by thickness.
            var unitCosts = new PlateThicknessWeldUnitCosts();
            unitCosts.AddRange(UnitCosts.Select(x => x.GetModel()));
            // Both flags are false, the same as every other SetValue call in this control.
            SetValue(unitCosts, false, false);
        }

        /// <summary>
        /// Gets the symbol for the current unit type from the unit converter.
        /// </summary>
        protected override void OnStateInitialized(PropertyPresenterState<PlateThicknessWeldUnitCosts> state)
        {
            base.OnStateChanged(state);

            // Get the default unit cost from the state.
            var unitCosts = state.PropertyValue.SingleValue;
            // With an empty list, the default keeps its previous value, which is 0 on first load.
            if (unitCosts.Count > 0)
            {
                // The first entry's cost becomes the cost given to every thickness added later.
                defaultUnitCost = unitCosts.First().UnitCost;
            }

            weightUnitSign = UnitConverter.GetSymbol((TypeUnit)30);

            currencyUnitSign = state.Parameters.Get<string?>(CostParameters.CurrencyUnitSymbol, null);
        }

        /// <summary>
        /// Updates the UI with the new unit costs.
        /// </summary>
        protected override void OnStateChanged(PropertyPresenterState<PlateThicknessWeldUnitCosts> state)
        {
            base.OnStateChanged(state);

            var newUnitCosts = state.PropertyValue.SingleValue;
            SetUnitCosts(newUnitCosts);
            NotifyPropertyChanged(nameof(UnitCostSign));
        }

        /// <summary>
        /// Sets the unit costs for plate thickness weld.
        /// </summary>
        /// <param name="newUnitCosts">The new unit costs.</param>
        private void SetUnitCosts(PlateThicknessWeldUnitCosts newUnitCosts)
        {
            UnitCosts.Clear();
            UnitCosts.AddRange(newUnitCosts.Select(x => new PlateThicknessWeldCostVM(x)));
            NotifyPropertyChanged(nameof(UnitCosts));
        }

        /// <summary>
        /// Handles the event when adding a new thickness.
        /// </summary>
        private void OnAddThickness()
        {
            // The dialog label joins the thickness text and the unit symbol, for example
            // "Thickness [mm]".
            var thicknessDialog = new ThicknessDialog(Properties.Resources.Thickness + " [" + UnitSymbol + "]");

            // ShowDialog returns bool?. Only true adds a thickness; cancelling or closing the
            // dialog adds nothing.
            if (thicknessDialog.ShowDialog() == true)
            {
                var newthickness = ((ThicknessDialogViewModel)thicknessDialog.DataContext).Size;
                AddThickness(newthickness);
            }
        }

        /// <summary>
        /// Handles the event when deleting a thickness.
        /// </summary>
        /// <param name="item">The item representing a line in the list.</param>
        public void OnDeleteThickness(PlateThicknessWeldCostVM item)
        {
            UnitCosts.Remove(item);
            UpdateThicknessUnitCosts();
        }

        /// <summary>
        /// Adds a new thickness.
        /// </summary>
        /// <param name="newThickness">The new thickness.</param>
        private void AddThickness(double newThickness)
        {
            // This is an exact double comparison. 10 matches 10.0, but 10.0001 is treated as a new
            // thickness.
            if (UnitCosts.Select(x => x.PlateThickness).Contains(newThickness))
            {
                // Already present.
                return;
            }

            var unitCost = new PlateThicknessWeldCost
            {
                PlateThickness = newThickness,
                UnitCost = defaultUnitCost,
            };

            UnitCosts.Add(new PlateThicknessWeldCostVM(unitCost));
            UpdateThicknessUnitCosts();
        }

        /// <summary>
        /// Updates the unit costs for plate thickness weld.
        /// </summary>
        private void UpdateThicknessUnitCosts()
        {
            var modifiedUnitCosts = new PlateThicknessWeldUnitCosts();
            // The model is written in ascending thickness order, so rows 20, 5, 12 are stored as
            // 5, 12, 20. The rows themselves are not reordered here.
            foreach (var unitCost in UnitCosts.Select(x => x.GetModel()).OrderBy(x => x.PlateThickness))
            {
                modifiedUnitCosts.Add(
                    new PlateThicknessWeldCost { PlateThickness = unitCost.PlateThickness, UnitCost = unitCost.UnitCost });
            }

            SetValue(modifiedUnitCosts, false, false);
        }
    }

    /// <summary>
    /// Template selector for thickness items in a data grid.
    /// </summary>
    public class ThicknessItemsDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the data template for the item.
        /// </summary>
        public DataTemplate? FirstItem { get; set; }

        /// <summary>
        /// Gets or sets the data template for the item.
        /// </summary>
        public DataTemplate? OtherItem { get; set; }

        /// <summary>
        /// Selects the appropriate data template for the given item and container.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="container">The container.</param>
        /// <returns>The appropriate data template.</returns>
        public override DataTemplate? SelectTemplate(object item, DependencyObject container)
        {
            // A row without a thickness gets FirstItem and a row with one gets OtherItem. An item
            // that is not a PlateThicknessWeldCostVM fails here.
            return (item as PlateThicknessWeldCostVM)!.PlateThickness.HasValue
                ? OtherItem
                : FirstItem;
        }
    }
}
