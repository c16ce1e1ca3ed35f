using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Presentation.Properties;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.PropertyGrid.Controls.Controls;

/// <summary>
/// Interaction logic for StringControl.xaml.
/// </summary>
public partial class StringControl : StandardPGControl<string>
{
    /// <summary>
    /// Backing store for the <see cref="Value"/> property.
    /// </summary>
    private string _value;

    /// <summary>
    /// Initializes a new instance of the <see cref="StringControl"/> class.
    /// </summary>
    public StringControl()
    {
        this.InitializeComponent();
        this.DataContext = this;
    }

    /// <summary>
    /// Gets or sets the <see cref="string"/> presentent by this presenter.
    /// </summary>
    public string Value
    {
        get => this._value;

        set
        {
            // Equal text is ignored so that no redundant SetValue goes out.
            if (this._value != value)
            {
                this.SetValue(value);
            }
        }
    }

    /// <inheritdoc/>
    protected override void OnStateChanged(PropertyPresenterState<string> state)
    {
        base.OnStateChanged(state);

        this.UpdateValue(state.PropertyValue);
    }

    /// <summary>
    /// Update <see cref="Value"/> from the given <see cref="PropertyValue"/>.
    /// </summary>
    protected void UpdateValue(PropertyValue<string> value)
    {
        // Mixed selections show the localized placeholder text instead of any one value.
        this._value = value.IsMixedValues ? PrideZa.PropertyGrid.Controls.Properties.Resources.MultipleValues : value.SingleValue;
        // The field is written directly, so property change has to be raised by hand for the
        // binding.
        this.NotifyPropertyChanged(nameof(Value));
    }
}
