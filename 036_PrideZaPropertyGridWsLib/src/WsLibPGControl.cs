/*
 * An abstract base class for property grid editors whose value is a DataRec. On each state change
 * it records whether values are mixed, takes the single record and an optional unit converter, and
 * enables the control only when it is not read-only. The generic helpers move typed data in and
 * out of the record through DataWrapper<T>. Unwrap reads a value, and SetWrappedData writes a
 * value back into the record captured by the last state change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Toolkit.Units;
using System;
using System.IO;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Data;

namespace PrideZa.PropertyGrid.WsLib
{
    public abstract class WsLibPGControl : StandardPGControl<DataRec>
    {
        protected DataRec _data;
        protected IValueConverter _unitConverter;
        public bool IsMixedValues { get; protected set; }

        protected override void OnStateChanged(PropertyPresenterState<DataRec> state)
        {
            base.OnStateChanged(state);
            
            // The record and converter are replaced on every state change, and _unitConverter is
            // null when no converter is supplied.
            IsMixedValues = state.PropertyValue.IsMixedValues;
            _data = state.PropertyValue.SingleValue;
            _unitConverter = state.Parameters.Get<IValueConverter>(UnitParameters.UnitValueConverter, null);

            // A state without a record is rejected with InvalidDataException, so the other members
            // can use _data without a null check.
            if (_data == null)
            {
                throw new InvalidDataException("Data record is null");
            }

            this.IsEnabled = !IsReadOnly;
            // A notification is raised explicitly because the auto-property setter does not raise
            // one.
            NotifyPropertyChanged(nameof(IsMixedValues));
        }

        protected static T Unwrap<T>(DataRec singleValue)
            where T : class, new()
        {
            DataWrapper<T> wrapped = new DataWrapper<T>(singleValue);
            return wrapped.Value;
        }

        private static DataWrapper<T> CreateWrapper<T> (DataRec data, T value)
            where T : class, new()
        {
            return new DataWrapper<T>(data)
            {
                Value = value
            };
        }

        /// <summary>
        /// This writes into the _data from the latest state, so it must not be called before
        /// OnStateChanged has run.
        /// </summary>
        protected void SetWrappedData<T>(T value)
            where T : class, new()
        {
            DataWrapper<T> wrapped = CreateWrapper(_data, value);
            wrapped.UpdateData();
        }

        protected static void SetAutomationID(PropertyPresenterState<DataRec> state, DependencyObject tbValue)
        {
            // The automation id is applied only when the parameters supply one.
            if (state.Parameters.TryGet(PropertyParameter.AutomationId, out String automationId))
            {
                AutomationProperties.SetAutomationId(tbValue, automationId);
            }
        }
    }
}
