using PrideZa.Mvvm.Messenger;
using System;

namespace SyneLin.Common
{
    /// <summary>
    /// Event generates when there are no other events.
    /// </summary>
    public class IdleEventGenerator : IIdleEventGenerator, IIdleEvent
    {
        #region Fields

        /// <summary>
        /// The System.Windows.Threading.DispatcherTimer for sending events.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer myTimer;

        #endregion

        #region Constructors

        /// <summary>
        /// The initializing constructor.
        /// </summary>
        public IdleEventGenerator()
        {
            this.myTimer = new System.Windows.Threading.DispatcherTimer();
            this.myTimer.Tick += myTimer_Tick;
            // The timer is not started here; ticks every 100 ms begin only after Start.
            this.myTimer.Interval = TimeSpan.FromMilliseconds(100);

        }
        #endregion

        #region properties

        /// <summary>
        /// True if timer is enabled, false otherwise.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this.myTimer.IsEnabled;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Event to raise, when there are no other tasks.
        /// </summary>
        public event Action OnIdle;

        /// <summary>
        /// The function activated by timer.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            RaiseIdle();
        }


        #endregion

        #region Methods

        /// <summary>
        /// Call this function to raise OnIdle event.
        /// </summary>
        public void RaiseIdle()
        {
            // With no subscribers a tick does nothing.
            if (OnIdle != null)
            {
                this.OnIdle();
            }
        }

        /// <summary>
        /// Starts timer.
        /// </summary>
        public void Start()
        {
            this.myTimer.Start();
        }

        /// <summary>
        /// Stops timer.
        /// </summary>
        public void Stop()
        {
            this.myTimer.Stop();
        }



        #endregion
    }
}
