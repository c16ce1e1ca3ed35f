/*
 * A generic text editor built on WsLibPGControl, in which subclasses supply the display text, the
 * edit text and the typed value. On each state change both texts are refreshed directly from the
 * subclass, notifications are raised, and any unit symbol is appended to DisplayName. Setting
 * EditValue calls OnSetValue, which writes the subclass's current value into the record and pushes
 * it to the presenter. If that write throws, the edit text reverts to the last valid value.
 */
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Units;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.PropertyGrid.WsLib
{
    /// <summary>
    /// General control in style [edittext | button]
    /// </summary>
    public abstract class WsLibPGSimpleControl<T> : WsLibPGControl
        where T : class, new()
    {
        private string _displayValue;
        private string _editValue;

        protected abstract string GetDisplayValue();
        protected abstract string GetEditValue();
        protected abstract T GetCurrentValue();

        public string DisplayValue
        {
            get => _displayValue;
            set => base.SetProperty(ref _displayValue, value, nameof(DisplayValue), null);
        }

        public string EditValue
        {
            get => _editValue;
            // OnSetValue is passed to SetProperty so that a changed edit is written back to the
            // record.
            set => base.SetProperty(ref _editValue, value, nameof(EditValue), OnSetValue);
        }

        protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
        {
            base.OnStateChanged(state);

            // The fields are set without raising notifications, and both notifications are raised
            // together at the end.
            SetInitialData();

            if (state.Parameters.TryGet<string>(UnitParameters.UnitSymbol, out string unitSymbol))
            {
                // For example, a name of "Length" with the unit "mm" becomes "Length [mm]".
                DisplayName = DisplayName + " [" + unitSymbol + "]";
            }

            NotifyPropertyChanged(nameof(DisplayValue));
            NotifyPropertyChanged(nameof(EditValue));
        }

        private void OnSetValue()
        {
			try
			{
				// GetCurrentValue comes from the subclass, and the value it returns is wrapped and
				// stored into _data before the presenter is updated.
				SetCurrentValueToData();
				SetValue(_data, setPresenterState: true);
			}
			catch
			{
				// Any exception from the conversion or the write is caught here. The record is
				// left as GetEditValue reports it, and the editor shows that text again.
				ResetToCurrentValidData();
			}
		}

        private void SetCurrentValueToData()
        {
            SetWrappedData(GetCurrentValue());
        }

        private void SetInitialData()
        {
            _displayValue = GetDisplayValue();
            _editValue    = GetEditValue();
        }

        private void ResetToCurrentValidData()
        {
            // The field is set directly and a change event is then raised, so the editor shows the
            // last valid text again.
            _editValue = GetEditValue();
            NotifyPropertyChanged(nameof(EditValue));
        }
    }
}
