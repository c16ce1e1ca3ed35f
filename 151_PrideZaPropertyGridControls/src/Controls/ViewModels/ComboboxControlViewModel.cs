/*
 * Drives the inner part of a property-grid combobox. Each state passed to OnStateChanged refreshes
 * the option list and the selection, and a user's pick goes back out through RaiseSetValue as a
 * copy of the last received value. When several differing values are selected, the variant with
 * display values builds a shared option list, while the plain variant becomes read-only.
 * ComboboxViewModel forwards a state to its inner control only when its own handling accepts it.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Mvvm;
using PrideZa.PropertyGrid.Types;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.Controls.Controls.ViewModels;

public class ComboboxInnerViewModel<TValueType, TDisplayValue> : InnerPGControlViewModelBase<ComboboxPropertyValue<TValueType, TDisplayValue>>
{
	/// <summary>
	/// True only while Options is re-announced, so selection echoes from the view during that
	/// refresh are not sent as edits.
	/// </summary>
	private bool _isEdited;

	/// <summary>
	/// Last value received from state, or one built from the intersected options when values are
	/// mixed; new selections are copied from it.
	/// </summary>
	private ComboboxPropertyValue<TValueType, TDisplayValue> _lastValue;

	private ComboboxPropertyOption<TValueType, TDisplayValue> _selectedOption;

	private bool _isMixedValues;

	private string _automationId = "";

	public string AutomationId
	{
		get
		{
			return _automationId;
		}
		set
		{
			SetProperty(ref _automationId, value, "AutomationId");
		}
	}

	public bool IsMixedValues
	{
		get
		{
			return _isMixedValues;
		}
		set
		{
			SetProperty(ref _isMixedValues, value, "IsMixedValues");
		}
	}

	public ComboboxPropertyOption<TValueType, TDisplayValue> SelectedOption
	{
		get
		{
			return _selectedOption;
		}
		set
		{
			// Null and refresh-time selections are dropped, and the field itself is not written
			// here; it changes when the resulting state comes back through OnStateChanged.
			if (_isEdited || value == null)
			{
				return;
			}
			ComboboxPropertyOption<TValueType, TDisplayValue> selectedOption = _lastValue?.SelectedOption;
			// A selection is sent only when it differs from the last value's option, as a copy of
			// that value with the new option; with no last value the copy is null.
			if (!EqualityComparer<ComboboxPropertyOption<TValueType, TDisplayValue>>.Default.Equals(selectedOption, value))
			{
				RaiseSetValue(_lastValue?.CreateCopyWithSelectedOption(value), forceAnnounce: true, updateValue: true);
			}
		}
	}

	public IReadOnlyList<ComboboxPropertyOption<TValueType, TDisplayValue>> Options { get; set; }

	public override void OnStateChanged(PropertyPresenterState<ComboboxPropertyValue<TValueType, TDisplayValue>> state)
	{
		base.IsReadOnly = state.IsReadOnly;
		AutomationId = state.Parameters.Get(PropertyParameter.AutomationId, string.Empty);
		if (state.PropertyValue.IsMixedValues)
		{
			IsMixedValues = true;
			SelectedOption = null;
			Options = IntersectOptionsDefault(state.PropertyValue);
			_lastValue = new ComboboxPropertyValue<TValueType, TDisplayValue>(null, Options);
			RaisePropertyChanged("Options");
		}
		else if (EqualityComparer<ComboboxPropertyValue<TValueType, TDisplayValue>>.Default.Equals(_lastValue, state.PropertyValue.SingleValue))
		{
			// The state repeats the value already held, so the selection is announced as null and
			// then restored, which makes a bound view re-read it even though nothing changed.
			_selectedOption = null;
			RaisePropertyChanged("SelectedOption");
			_selectedOption = _lastValue?.SelectedOption;
			RaisePropertyChanged("SelectedOption");
		}
		else
		{
			if (state.PropertyValue.SingleValue == null)
			{
				return;
			}
			_lastValue = state.PropertyValue.SingleValue;
			IsMixedValues = false;
			_isEdited = true;
			Options = _lastValue.Options;
			RaisePropertyChanged("Options");
			_isEdited = false;
			_selectedOption = _lastValue.SelectedOption;
			RaisePropertyChanged("SelectedOption");
		}
	}

	/// <summary>
	/// Keeps one option per display value, in order of first appearance, and only those whose
	/// display value occurs in every selected value's options. For example, option lists A,B and
	/// B,C give just B.
	/// </summary>
	private IReadOnlyList<ComboboxPropertyOption<TValueType, TDisplayValue>> IntersectOptionsDefault(PropertyValue<ComboboxPropertyValue<TValueType, TDisplayValue>> values)
	{
		List<ComboboxPropertyValue<TValueType, TDisplayValue>> propValues = values.Values.ToList();
		return (from e in values.Values.SelectMany((ComboboxPropertyValue<TValueType, TDisplayValue> e) => e.Options).GroupBy((ComboboxPropertyOption<TValueType, TDisplayValue> e) => e.DisplayValue)
			select e.First() into e
			where propValues.TrueForAll((ComboboxPropertyValue<TValueType, TDisplayValue> f) => f.Options.Any((ComboboxPropertyOption<TValueType, TDisplayValue> g) => g.DisplayValue.Equals(e.DisplayValue)))
			select e).ToList();
	}
}
public class ComboboxInnerViewModel<TValueType> : InnerPGControlViewModelBase<ComboboxPropertyValue<TValueType>>
{
	private bool _isEdited;

	private ComboboxPropertyValue<TValueType> _lastValue;

	private TValueType _selectedOption;

	private bool _isMixedValues;

	private string _automationId = "";

	public string AutomationId
	{
		get
		{
			return _automationId;
		}
		set
		{
			SetProperty(ref _automationId, value, "AutomationId");
		}
	}

	public bool IsMixedValues
	{
		get
		{
			return _isMixedValues;
		}
		set
		{
			SetProperty(ref _isMixedValues, value, "IsMixedValues");
		}
	}

	public TValueType SelectedOption
	{
		get
		{
			return _selectedOption;
		}
		set
		{
			// An edit is sent only outside an options refresh, for a non-null value that differs
			// from the last value's selection or when no last value exists yet.
			if (!_isEdited && value != null && (_lastValue == null || !EqualityComparer<TValueType>.Default.Equals(_lastValue.SelectedOption, value)))
			{
				RaiseSetValue(_lastValue?.CreateCopyWithSelectedOption(value), forceAnnounce: true, updateValue: true);
			}
		}
	}

	public IEnumerable<TValueType> Options { get; set; }

	public override void OnStateChanged(PropertyPresenterState<ComboboxPropertyValue<TValueType>> state)
	{
		base.IsReadOnly = state.IsReadOnly;
		AutomationId = state.Parameters.Get(PropertyParameter.AutomationId, string.Empty);
		if (state.PropertyValue.IsMixedValues)
		{
			IsMixedValues = true;
			// Mixed values get no shared option list here, so the control becomes read-only and
			// keeps its previous options.
			base.IsReadOnly = true;
		}
		else
		{
			if (state.PropertyValue.SingleValue == null)
			{
				return;
			}
			_lastValue = state.PropertyValue.SingleValue;
			IsMixedValues = false;
			_isEdited = true;
			Options = _lastValue.Options;
			RaisePropertyChanged("Options");
			_isEdited = false;
			_selectedOption = _lastValue.SelectedOption;
			RaisePropertyChanged("SelectedOption");
		}
	}
}
public partial class ComboboxViewModel<TValueType, TDisplayValue> : StandardPropertyPresenterViewModel<ComboboxPropertyValue<TValueType, TDisplayValue>>
{
	public ComboboxInnerViewModel<TValueType, TDisplayValue> InnerControl { get; }

	protected override void OnStateChanged(PropertyPresenterState<ComboboxPropertyValue<TValueType, TDisplayValue>> state)
	{
		// The inner control is updated only when the shared handling in OnStateChangedInternal
		// returns true.
		if (OnStateChangedInternal(state))
		{
			InnerControl.OnStateChanged(state);
		}
	}
}
