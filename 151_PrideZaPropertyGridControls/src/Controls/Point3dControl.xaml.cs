using GALVENO;
using GALVENO.Geometry3D;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Units;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace PrideZa.PropertyGrid.Controls.Controls;

/// <summary>
/// Interaction logic for Point3dControl.xaml.
/// </summary>
public partial class Point3dControl : PGControl<IPoint3D>
{
    /// <summary>
    /// Backing store for the <see cref="DisplayName"/> property.
    /// </summary>
    private string _displayName;

    /// <summary>
    /// Backing store for the <see cref="LabelTooltip"/> property.
    /// </summary>
    private string _labelTooltip;

    /// <summary>
    /// Backing store for the <see cref="Value"/> property.
    /// </summary>
    private IPoint3D _value;

    /// <summary>
    /// Backing store for the <see cref="PointValueText"/> property.
    /// </summary>
    private string _pointValueText;

    /// <summary>
    /// Initializes a new instance of the <see cref="Point3dControl"/> class.
    /// </summary>
    public Point3dControl()
    {
        this.InitializeComponent();
        // The control binds to its own properties, so the XAML resolves DisplayName, Value and
        // PointValueText on this instance.
        this.DataContext = this;
    }

    /// <summary>
    /// Gets or sets the display name of the point presenter.
    /// </summary>
    public string DisplayName
    {
        get => _displayName;
        set => SetProperty(ref _displayName, value);
    }

    /// <summary>
    /// Gets the lock box tooltip text.
    /// </summary>
    public string LabelTooltip
    {
        get => _labelTooltip;
        private set => SetProperty(ref _labelTooltip, value);
    }

    /// <summary>
    /// Gets or sets the <see cref="IPoint3D"/> presentent by this presenter.
    /// </summary>
    public IPoint3D Value
    {
        get => _value;

        set
        {
            if (_value != value)
            {
                // Only SetValue is called here; the backing field is refreshed when the new state
                // comes back through OnStateChanged.
                SetValue(value);
            }
        }
    }

    /// <summary>
    /// Format x, y, z as string
    /// </summary>
    public string PointValueText
    {
        get => _pointValueText;
        set => SetProperty(ref _pointValueText, value);
    }

    /// <inheritdoc/>
    protected override void OnStateChanged(PropertyPresenterState<IPoint3D> state)
    {
        string unit;
        if (state.Parameters.TryGet(UnitParameters.UnitSymbol, out unit))
        {
            DisplayName = state.DisplayName + " [" + unit + "]";
        }
        else
        {
            DisplayName = state.DisplayName;
        }

        SetTooltip(state);
        tbValue.IsReadOnly = state.IsReadOnly;
        // Assigned to the field directly, so loading a state never goes back through the Value
        // setter and SetValue.
        _value = GetPoint(state);

        // Each coordinate is formatted on its own, giving for example "[1.5; 0.0; 2]".
        PointValueText = $"[{FormatLength(state, _value.X)}; {FormatLength(state, _value.Y)}; {FormatLength(state, _value.Z)}]";

        if (state.Parameters.TryGet(Common.PropertyParameter.AutomationId, out var autoId))
        {
            System.Windows.Automation.AutomationProperties.SetAutomationId(tbValue, autoId);
        }
    }

    /// <summary>
    /// A UnitConvert delegate in the parameters takes priority over the zero check and the digit
    /// count.
    /// </summary>
    private static string FormatLength(PropertyPresenterState<IPoint3D> state, double val)
    {
        string convertedNumber = string.Empty;
        Func<double, object, string> valueCaster;
        if (state.Parameters.TryGet(UnitParameters.UnitConvert, out valueCaster))
        {
            convertedNumber = valueCaster(val, null);
        }
        else if (Extension.IsZero(val))
        {
            // Values Extension.IsZero treats as zero show as "0.0" rather than a tiny exponent
            // such as "1E-12".
            convertedNumber = "0.0";
        }
        else
        {
            // With no DecimalDigits parameter, six significant digits are used, so 1.23456789
            // shows as "1.23457".
            int decimalDigits = state.Parameters.Get(PresentationParameters.DecimalDigits, 6);
            convertedNumber = val.ToString("G" + decimalDigits.ToString(CultureInfo.InvariantCulture));
        }

        return convertedNumber;
    }

    private static IPoint3D GetPoint(PropertyPresenterState<IPoint3D> state) => state.PropertyValue.SingleValue;

    private void SetTooltip(PropertyPresenterState<IPoint3D> state)
    {
        // Blank or whitespace tooltips become null so that no empty tooltip pops up.
        LabelTooltip = string.IsNullOrWhiteSpace(state.Tooltip) ? null : state.Tooltip;
    }
}
