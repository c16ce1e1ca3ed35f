/*
 * Behaves like StringControl, but adds the unit symbol to the display name when the unit is NONE.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Units;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.PropertyGrid.Controls.Controls;

/// <summary>
/// Interaction logic for StringWithUnitsControl.xaml.
/// </summary>
public partial class StringWithUnitsControl : StringControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="StringWithUnitsControl"/> class.
    /// </summary>
    public StringWithUnitsControl()
    {
    }

    /// <inheritdoc/>
    protected override void OnStateChanged(PropertyPresenterState<string> state)
    {
        base.OnStateChanged(state);

        // The symbol is appended only when the Unit parameter is present and equals NONE and a
        // symbol is also given; for example, "Offset" with symbol "mm" becomes "Offset [mm]".
        if (state.Parameters.TryGet(UnitParameters.Unit, out TypeUnit unit) && unit == TypeUnit.NONE)
        {
            if (state.Parameters.TryGet(UnitParameters.UnitSymbol, out string symbol))
            {
                this.DisplayName = this.DisplayName + " [" + symbol + "]";
            }
        }

        this.UpdateValue(state.PropertyValue);
    }
}
