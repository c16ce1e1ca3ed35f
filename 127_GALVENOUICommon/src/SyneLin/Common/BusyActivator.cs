/*
 * Stops the application's idle timer for the duration of an operation, recording each change it
 * makes so that CloseAsync undoes only its own changes. The constructor resolves an idle generator
 * from the container, preferring an IIdleEventGenerator registration and falling back to an
 * IIdleEvent registration cast to the generator interface. If that generator is running, the
 * constructor stops it on the UI thread. CloseAsync reverses the recorded changes and clears their
 * flags, and KillIndicator hides the indicator and runs a callback on the UI thread.
 */
using PrideZa.IoC;
using PrideZa.Mvvm.Messenger;
using PrideZa.Mvvm.Vm;
using System;
using System.Windows;

namespace SyneLin.Common
{
    /// <summary>
    /// class BusyActivator
    /// </summary>
    public class BusyActivator
    {
        #region Fields

        /// <summary>
        /// IBusyIndicator
        /// </summary>
        private IBusyIndicator myBusyIndikator;

        /// <summary>
        /// idleGenerator
        /// </summary>
        private IIdleEventGenerator myIdleGenerator;

        /// <summary>
        /// busyWasActivated 
        /// </summary>
        private bool myBusyWasActivated;

        /// <summary>
        /// idleWasStoped
        /// </summary>
        private bool myIdleWasStoped;

        #endregion

        #region properties

        /// <summary>
        /// busyIndicator 
        /// </summary>
        public IBusyIndicator BusyIndicator
        {
            get
            {
                return this.myBusyIndikator;
            }
        }

        /// <summary>
        /// idleGenerator 
        /// </summary>
        public IIdleEventGenerator IdleGenerator
        {
            get
            {
                return this.myIdleGenerator;
            }
        }

        /// <summary>
        /// busyWasActivated 
        /// </summary>
        public bool BusyIndicatorWasActivated
        {
            get
            {
                return this.myBusyWasActivated;
            }
        }

        /// <summary>
        /// idleWasStoped 
        /// </summary>
        public bool IdleGeneratorWasStoped
        {
            get
            {
                return this.myIdleWasStoped;
            }
        }

        #endregion

        #region constructors

        /// <summary>
        /// The initializing constructor.
        /// </summary>
        public BusyActivator(IIdeaContainer container)
        {
            this.myBusyWasActivated = false;
            this.myIdleWasStoped = false;
            this.myBusyIndikator = null;
            this.myIdleGenerator = null;
            
            if (container.IsRegistered<IIdleEventGenerator>())
            {
                this.myIdleGenerator = container.Resolve<IIdleEventGenerator>();
            }
            else if (container.IsRegistered<IIdleEvent>())
            {
                // as yields null when the resolved object does not implement IIdleEventGenerator,
                // and then no generator is stopped; IdleEventGenerator implements both interfaces.
                this.myIdleGenerator = container.Resolve<IIdleEvent>() as IIdleEventGenerator;
            }

            // Sets the indicator busy only if it is not busy already, so CloseAsync will not clear
            // a busy state started elsewhere.
            if (this.myBusyIndikator != null && !this.myBusyIndikator.IsBusy)
            {
                this.myBusyWasActivated = true;
                this.myBusyIndikator.IsBusy = true;
            }

            if (this.myIdleGenerator != null && this.myIdleGenerator.IsEnabled)
            {
                // The flag is set right away, while Stop itself is marshalled to the UI thread,
                // where the generator's DispatcherTimer runs.
                this.myIdleWasStoped = true;
                Telerik.Windows.Controls.ViewModelBase.InvokeOnUIThread(() =>
                {
                    this.myIdleGenerator.Stop();
                });
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// public void CloseAsync()
        /// </summary>
        public void CloseAsync()
        {
            // Each flag is cleared after its change is undone, so a second CloseAsync does
            // nothing.
            if (this.myBusyWasActivated)
            {
                this.myBusyIndikator.IsBusy = false;
                this.myBusyWasActivated = false;
            }

            if (this.myIdleWasStoped)
            {
                Telerik.Windows.Controls.ViewModelBase.InvokeOnUIThread(() =>
                {
                    this.myIdleGenerator.Start();
                });
                this.myIdleWasStoped = false;
            }
        }

        /// <summary>
        /// Close the Progress indicator 
        /// </summary>
        public void KillIndicator(Action callback)
        {
            // Clearing the flag first means a later CloseAsync leaves IsBusy alone. The idle flag
            // is not touched, so CloseAsync still restarts the timer.
            this.myBusyWasActivated = false;

            Telerik.Windows.Controls.ViewModelBase.InvokeOnUIThread(() =>
                {
                    // A null indicator or a null callback is skipped; the callback runs after
                    // Hide, on the UI thread.
                    if (this.myBusyIndikator != null)
                    {
                        this.myBusyIndikator.Hide();
                    }
                    if (callback != null)
                    {
                        callback();
                    }
                });
        }
        #endregion
    }
}
