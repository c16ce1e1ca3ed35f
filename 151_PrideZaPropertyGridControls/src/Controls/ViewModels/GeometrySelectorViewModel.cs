using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using System.Linq;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels;

using Resources = PrideZa.PropertyGrid.Controls.Properties.Resources;

public class GeometrySelectorViewModel : PropertyPresenterViewModel<string>
{
    private string _displayName;

    private bool _hasData;

    /// <summary>
    /// Gets the name that should be displayed in the UI.
    /// </summary>
    public string DisplayName
    {
        get => _displayName;
        private set =>
            SetProperty(ref _displayName, value);
    }

    /// <summary>
    /// Gets a value indicating whether the property has any data to display.
    /// </summary>
    public bool HasData
    {
        get => _hasData;
        // Raises the change for Visible, not HasData, since only Visible is derived from it.
        set =>
            SetProperty(ref _hasData, value, nameof(Visible));
    }

    /// <summary>
    /// Shown only when there is data and the grid visibility setting allows it.
    /// </summary>
    public bool Visible => HasData && PGVisibilityHelper.IsVisible(PGVisibility);
    

    /// <inheritdoc />
    protected override void OnStateChanged(PropertyPresenterState<string> state)
    {
        var value = state.PropertyValue;

        // A selection where every value is null hides the control; DisplayName is left as it was.
        if (IsValueNull(value))
        {
            // HasData is set back to true when a later state carries a non-null value.
            HasData = false;
            return;
        }
        
        HasData = true;

        if (value.IsMixedValues)
        {
            DisplayName = Resources.MultipleValues;
        }
        else
        {
            DisplayName = value.SingleValue;
        }
    }

    private static bool IsValueNull(PropertyValue<string> value)
    {
        return value.Values.All(x => x == null);
    }
}
