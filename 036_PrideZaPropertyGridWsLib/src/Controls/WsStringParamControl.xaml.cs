/*
 * Edits a string parameter stored inside a DataRec, and an empty entry falls back to a default
 * taken from the item's short name. Each state change refreshes the default, then shows either the
 * multiple-values text or the unwrapped string. Edits through Value are written back into the
 * record and raised only when the text actually changes.
 */
using CI.PropertyGrid.SA.Controls.Properties;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Presentation.Properties;
using SyneLin.WsLib;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Interaction logic for WsStringParamControl.xaml
	/// </summary>
	public partial class WsStringParamControl : StandardPGControl<DataRec>
	{
		DataRec _data;
		string _value;
		private string _defaultValue = "";
		public string Value
		{
			get => _value;
			set => SetValue(value);
		}

		public WsStringParamControl()
		{
			InitializeComponent();
			DataContext = this;
		}

		protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
		{
			base.OnStateChanged(state);
			SetDefaultValue(state);
			if (state.PropertyValue.IsMixedValues)
			{
				_value = PrideZa.PropertyGrid.Controls.Properties.Resources.MultipleValues;
				//set null to avoid the options changing in case of mixed values after changing
				_data = null;
			}
			else
			{
				_data = state.PropertyValue.SingleValue;
				_value = Unwrap(_data).Value ?? _defaultValue;
			};
			NotifyPropertyChanged(nameof(Value));
		}

		private void SetDefaultValue(PropertyPresenterState<DataRec> state)
		{
			// When the parameter is missing or gives null, the previous default is kept; it starts
			// as an empty string.
			if (state.Parameters.TryGet(LibItemParameters.LibItemData, out Func<LibItemData> func))
			{
				var libItem = func?.Invoke();
				if (libItem != null)
				{
					_defaultValue = libItem.ShortName;
				}
			}
		}

		private StringParam Unwrap(DataRec singleValue)
		{
			var wrapper = new DataWrapper<StringParam>(singleValue);
			return wrapper.Value;
			}

		private void SetValue(string value)
		{
			// For example, clearing the text stores the short name instead of an empty string.
			if (string.IsNullOrEmpty(value))
			{
				value = _defaultValue;
			}

			var wrapper = new DataWrapper<StringParam>(_data);
			if (wrapper.Value.Value != value)
			{
				wrapper.Value.Value = value;
				wrapper.UpdateData();
				SetValue(_data, true, false);
			}
		}
	}
}
