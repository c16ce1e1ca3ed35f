/*
 * Shows a nullable number in a stepped numeric editor. The outer view model appends the unit
 * symbol to the display name and hands accepted states to the inner control. The inner control
 * maps between T? and T and keeps the editor text, validity and tooltip in step with the state. An
 * empty value is shown as empty text and marked invalid.
 */
using SyneLin.Common;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.Properties;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Toolkit.Units;
using System;
using System.Linq;
using System.Windows;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels;

using Resources = PrideZa.PropertyGrid.Controls.Properties.Resources;

public partial class NullableNumberControlViewModel<T> : StandardPropertyPresenterViewModel<T?> where T : struct
{
    public NullableNumberControlInnerViewModel<T> InnerControl { get; }

    protected override void OnStateChanged(PropertyPresenterState<T?> state)
    {
        if (OnStateChangedInternal(state))
        {
            if (state.Parameters.TryGet(UnitParameters.UnitSymbol, out string unit))
            {
                // For example, a unit symbol mm turns a display name Length into Length [mm].
                base.DisplayName += " [" + unit + "]";
            }
            InnerControl.OnStateChanged(state);
        }
    }
}

public class NullableNumberControlInnerViewModel<T> : NumberControlInnerViewModelWSteps<T?, T> where T : struct
{
    public NullableNumberControlInnerViewModel(IPGNumberStepsProvider<T> numberStepsService, T? customMin = null, T? customMax = null)
        : base(numberStepsService, customMin, customMax)
    {
    }

    protected override T Unwrap(T? value)
    {
        // Null maps to default(T), so the preview value becomes zero for numeric types while the
        // text stays empty.
        return value.GetValueOrDefault();
    }

    protected override T? Wrap(T value)
    {
        return new T?(value);
    }

    protected override string GetTextInternal(T? singleValue)
    {
        if (!singleValue.HasValue)
        {
            return string.Empty;
        }
        return base.GetTextInternal(singleValue);
    }

    protected override bool OnStateChangedInternal(PropertyPresenterState<T?> state)
    {
        _isMixedValues = false;
        _propertyParameters = state.Parameters;
        base.IsReadOnly = state.IsReadOnly;
        base.AutomationId = state.Parameters.Get(PropertyParameter.AutomationId, string.Empty);
        PropertyValue<T?> propertyValue = state.PropertyValue;
        // Validity and tooltip are refreshed before the focus check, so messages update even while
        // the user is typing.
        if (state.ValidationErrors?.Count > 0)
        {
            base.IsValid = false;
            InputTooltip = string.Join(Environment.NewLine, state.ValidationErrors.Select<ValidationError, string>((ValidationError e) => e.Message));
        }
        else if (!state.PropertyValue.SingleValue.HasValue)
        {
            // A missing value counts as invalid even when there are no validation errors.
            base.IsValid = false;
            InputTooltip = Resources.InvalidValue;
        }
        else
        {
            base.IsValid = true;
            InputTooltip = state.Parameters.Get((Parameter<object>)PropertyParameter.ControlTooltip, (object)null)?.ToString();
        }
        // While the editor has keyboard focus the text is left alone, so a state update does not
        // overwrite what the user is typing.
        if (_isKeyboardFocused)
        {
            return false;
        }
        if (propertyValue.IsMixedValues)
        {
            SetValueIfChanged(Resources.MultipleValues);
            _isMixedValues = true;
            return false;
        }
        T? singleValue = propertyValue.SingleValue;
        PreviewValue = Unwrap(singleValue);
        string text = GetTextInternal(singleValue);
        if (text == _value)
        {
            SetValueIfChanged(text);
        }
        else
        {
            base.Value = text;
        }
        // The shown text now matches the state, so no pending user change remains.
        _hasChanged = false;
        return true;
    }
}
