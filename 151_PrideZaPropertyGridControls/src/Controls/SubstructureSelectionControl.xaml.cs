using GALVENO.StructModel.Structure;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Types;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace PrideZa.PropertyGrid.Controls.Controls;

/// <summary>
/// Interaction logic for SubstructureSelectionControl.xaml.
/// </summary>
public partial class SubstructureSelectionControl : StandardPGControl<SubstructureSelectionPropertyValue>
{
    private readonly string _selectButtonTooltip;

    /// <summary>
    /// Initialize a new instance of <see cref="SubstructureSelectionControl"/> class.
    /// </summary>
    public SubstructureSelectionControl(string selectButtonTooltip)
    {
        // NaN height lets the control size itself to the number of listed substructures.
        Height = double.NaN;
        Margin = new Thickness(0);
        DataContext = this;
        Items = new ObservableCollection<SubstructureSelectionControlItem>();
        InitializeComponent();
        _selectButtonTooltip = selectButtonTooltip;
    }

    public ObservableCollection<SubstructureSelectionControlItem> Items { get; }

    /// <summary>
    /// Override of state changed handler.
    /// </summary>
    /// <param name="state">New property state.</param>
    protected override void OnStateChanged(PropertyPresenterState<SubstructureSelectionPropertyValue> state)
    {
        base.OnStateChanged(state);

        // Cleared on every state change so no items from an earlier selection remain.
        Items.Clear();
        FillItems(state.PropertyValue);
    }

    private void FillItems(PropertyValue<SubstructureSelectionPropertyValue> propertyValue)
    {
        // Currently same substructures types can be present on multiple member and when selecting them as mixed values
        // substructures are merged and those present in all values are displayed so user can select one of them
        var allSubstructures = propertyValue.Values.SelectMany(e => e?.Substructures ?? Enumerable.Empty<ISubStructure>())
                                                   .Distinct()
                                                   .ToList();

        if (allSubstructures.Any())
        {
            // Keeps only substructures present in every selected value; a null value counts as
            // having none, which empties the list.
            var availableListedSubstructures = allSubstructures.Where(e => propertyValue.Values.All(f => (f?.Substructures ?? Enumerable.Empty<ISubStructure>()).Contains(e)))
                                                               .ToList();

            if (availableListedSubstructures.Any())
            {
                foreach (var substructure in availableListedSubstructures)
                {
                    // DefaultPrefix is read from SingleValue, so it comes from the single value
                    // even when the selection is mixed.
                    Items.Add(new SubstructureSelectionControlItem(substructure, SelectSubstructure, this._selectButtonTooltip, propertyValue.SingleValue.DefaultPrefix));
                }

                return;
            }
        }

        // Reached when no substructure is common to all selected values; the control is then
        // hidden.
        PGVisibility = PGVisibilityHelper.ChangeByForce(PGVisibility, true);
        Visible = false;
    }

    private void SelectSubstructure(ISubStructure substructure)
    {
        // The new value carries every listed substructure, the chosen one, and an empty prefix.
        SetValue(new SubstructureSelectionPropertyValue(Items.Select(e => e.Substructure), substructure, ""));
    }
}
