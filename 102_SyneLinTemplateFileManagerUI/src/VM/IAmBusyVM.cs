using GALVENO.Common;
using PrideZa.Mvvm.Vm;
using System;

namespace SyneLin.TemplateFileManagerUI.VM
{
    /// <summary>
    /// Busy-indicator model that wraps an action supplied by the creator.
    /// </summary>
    class IAmBusyVM : NotifyPropertyChangedImpl, IIAmBusyVM, IDisposable
    {
        #region Fields
        string busyContent;
        #endregion Fields

        /// <summary>
        /// Initializes the new instacne
        /// </summary>
        /// <param name="toBeExecuted">Action to be executed when displayed</param>
        public IAmBusyVM(Action<object> toBeExecuted)
        {
            execute = toBeExecuted;
        }

        #region Properties
        public string BusyContent
        {
            get { return busyContent; }
            set
            {
                busyContent = value;
                RaisePropertyChanged("BusyContent");
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Executes the action provided in the constructor.
        /// </summary>
        /// <param name="context"></param>
        public void Execute(object context)
        {
            // After Dispose the action is gone and Execute does nothing.
            if (execute != null)
            {
                execute(context);
            }
        }

        private Action<object> execute;

        /// <summary>
        /// Only drops the action reference, so calling it repeatedly is harmless.
        /// </summary>
        public void Dispose()
        {
            execute = null;
        }
        #endregion Methods
    }
}
