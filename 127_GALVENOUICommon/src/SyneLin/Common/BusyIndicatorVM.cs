/*
 * Holds the bindable state of a busy indicator and raises PropertyChanged for its changes through
 * BindableBase. It starts not busy and indeterminate, at progress 0, with a one-second delay and
 * the PleaseWait resource as content. Whenever busy is turned off, whether by the IsBusy setter,
 * Hide or HideAsync, indeterminate mode is restored, so the next busy period starts indeterminate.
 */
using PrideZa.Mvvm.Vm;
using System;

namespace SyneLin.Common
{
    /// <summary>
    /// class BusyIndicatorVM
    /// </summary>
    public class BusyIndicatorVM : BindableBase, IBusyIndicator
    {
        #region Fields

        /// <summary>
        /// myIsBusy
        /// </summary>
        private bool myIsBusy;

        /// <summary>
        /// myContent
        /// </summary>
        private object myContent;

        /// <summary>
        /// myIsIndeterminate
        /// </summary>
        private bool myIsIndeterminate;

        /// <summary>
        /// myProgressValue
        /// </summary>
        private double myProgressValue;

        /// <summary>
        /// myDelay
        /// </summary>
        private TimeSpan myDelay;

        #endregion

        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public BusyIndicatorVM()
        {
            this.myIsBusy = false;
            this.myContent = GALVENO.UI.Common.Properties.Resources.PleaseWait;
            this.myIsIndeterminate = true;
            this.myProgressValue = 0;
            this.myDelay = TimeSpan.FromMilliseconds(1000);
        }
        #endregion

        #region IBusyIndikator Members

        /// <summary>
        /// IsBusy
        /// </summary>
        public bool IsBusy
        {
            get { return myIsBusy; }
            set
            {
                // Assigning the current value raises nothing. Example: with IsIndeterminate set to
                // false for a progress display, IsBusy = false sets it back to true and raises
                // both IsIndeterminate and IsBusy.
                if (myIsBusy != value)
                {
                    myIsBusy = value;
                    if (!myIsBusy)
                        this.IsIndeterminate = true;
                    RaisePropertyChanged("IsBusy");
                }
            }
        }

        /// <summary>
        /// Hide
        /// </summary>
        public void Hide()
        {
            if (this.myIsBusy == false)
            {
                return;
            }
            // Writes the fields directly, so only IsBusy is raised, and a binding on
            // IsIndeterminate is not told that it changed back to true.
            myIsBusy = false;
            this.myIsIndeterminate = true;
            RaisePropertyChanged("IsBusy");
        }

        /// <summary>
        /// HideAsync
        /// </summary>
        public void HideAsync()
        {
            if (this.myIsBusy == false)
            {
                return;
            }
            // Same effect as Hide with the two field writes in the other order; the work here is
            // done synchronously.
            this.myIsIndeterminate = true;
            myIsBusy = false;
            RaisePropertyChanged("IsBusy");
        }

        /// <summary>
        /// Content
        /// </summary>
        public object Content
        {
            get
            {
                return this.myContent;
            }
            set
            {
                // Unlike the other setters, this one raises Content on every assignment, even of
                // the same value.
                this.myContent = value;
                RaisePropertyChanged("Content");
            }
        }

        /// <summary>
        /// IsIndeterminate
        /// </summary>
        public bool IsIndeterminate
        {
            get
            {
                return this.myIsIndeterminate;
            }
            set
            {
                if (this.myIsIndeterminate != value)
                {
                    this.myIsIndeterminate = value;
                    RaisePropertyChanged("IsIndeterminate");
                }
            }
        }

        /// <summary>
        /// ProgressValue
        /// </summary>
        public double ProgressValue
        {
            get
            {
                return this.myProgressValue;
            }
            set
            {
                // Exact double comparison: any different value, however small the difference,
                // raises ProgressValue.
                if (this.myProgressValue != value)
                {
                    this.myProgressValue = value;
                    RaisePropertyChanged("ProgressValue");
                }
            }
        }

        /// <summary>
        /// Delay
        /// </summary>
        public TimeSpan Delay
        {
            get
            {
                return this.myDelay;
            }
            set
            {
                if (this.myDelay != value)
                {
                    this.myDelay = value;
                    RaisePropertyChanged("Delay");
                }
            }
        }
        #endregion
    }
}
