/*
 * Wraps one temperature record of a reinforcement degradation table for editing, pairing its four
 * values with a list of validation messages. Each setter writes straight into the wrapped record
 * and raises a notification only when the value actually changes. The owning table view model
 * fills the messages through Errors.Clear and AddError.
 */
using GALVENO.ApplicationSettings.FireDesign;
using PrideZa.Mvvm.Vm;
using PrideZa.SettingsUI;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace PrideZa.SettingsUI.ViewModels.Tables
{
    public class ReinforcementTemperatureRecordVM : BindableBase, IValidationErrors
    {
        private ReinforcementDegradationTableECEN.TemperatureRecord myModel;
        private ObservableCollection<string> myErrors = new ObservableCollection<string>();  

        public ReinforcementTemperatureRecordVM(ReinforcementDegradationTableECEN.TemperatureRecord model)
        {
            myModel = model;
            // Clearing the list raises a Reset, so HasErrors is announced again when errors are
            // removed. AddError announces additions itself, and other changes made through Errors
            // raise nothing.
            myErrors.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                    RaisePropertyChanged(nameof(HasErrors));
            };
        }

        /// <summary>
        /// Returns the wrapped record, whose fields reflect every edit made through the setters;
        /// the table's GetModel collects these.
        /// </summary>
        public ReinforcementDegradationTableECEN.TemperatureRecord Model
        {
            get { return myModel; }
        }

        public double Temperature
        {
            get { return myModel.Temperature; }
            set
            {
                if (myModel.Temperature != value)
                {
                    myModel.Temperature = value;
                    RaisePropertyChanged();
                }
            }
        }

        public double Fsyfi_fyk
        {
            get { return myModel.Fsyfi_fyk; }
            set
            {
                if (myModel.Fsyfi_fyk != value)
                {
                    myModel.Fsyfi_fyk = value;
                    RaisePropertyChanged();
                }
            }
        }

        public double Fspfi_fyk
        {
            get { return myModel.Fspfi_fyk; }
            set
            {
                if (myModel.Fspfi_fyk != value)
                {
                    myModel.Fspfi_fyk = value;
                    RaisePropertyChanged();
                }
            }
        }

        public double Esfi_Es
        {
            get { return myModel.Esfi_Es; }
            set
            {
                if (myModel.Esfi_Es != value)
                {
                    myModel.Esfi_Es = value;
                    RaisePropertyChanged();
                }
            }
        }   
        
        #region IValidationErrors

        public void AddError(string errMsg)
        {
            myErrors.Add(errMsg);
            RaisePropertyChanged(nameof(HasErrors));
        }

        /// <summary>
        /// True while at least one message is stored; observers learn of changes only through
        /// AddError and clearing.
        /// </summary>
        public bool HasErrors => myErrors.Any();

        public IList<string> Errors => myErrors;
        #endregion
    }

}
