using System;
using System.Windows;
using System.Windows.Threading;
using PrideZa.Common.Tools;
using System.Threading;

namespace ConDesignBrowserUI.Utilities
{
    /// <summary>
    /// ITimer wrapper over DispatcherTimer. Tick runs on the dispatcher of the thread that
    /// constructed this instance, so create it on the UI thread for handlers that touch UI objects.
    /// </summary>
    public class TimerUI : ITimer
    {
        #region Fields
        /// <summary>
        /// The internal timer
        /// </summary>
        private DispatcherTimer InternalTimer;
        #endregion


        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="TimerUI"/> class.
        /// </summary>
        public TimerUI()
        {
            this.InternalTimer = new DispatcherTimer();
            this.InternalTimer.Tick += InternalTimer_Tick;
        }
        #endregion


        #region Methods
        /// <summary>
        /// Intervals the set.
        /// </summary>
        /// <param name="hours">The hours.</param>
        /// <param name="minutes">The minutes.</param>
        /// <param name="seconds">The seconds.</param>
        /// <returns></returns>
        public TimeSpan IntervalSet(int hours, int minutes, int seconds)
        {
            // Sets and returns the interval. Components are normalised, so (0, 90, 0) gives 1h30m.
            // DispatcherTimer rejects a negative interval with ArgumentOutOfRangeException.
            return this.InternalTimer.Interval = new TimeSpan(hours, minutes, seconds);
        }

        /// <summary>
        /// Handles the Tick event of the internalTimer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void InternalTimer_Tick(object sender, EventArgs e)
        {
            // Re-raises with this wrapper as sender rather than the DispatcherTimer. With no
            // subscribers the tick is dropped.
            if (Tick != null)
                Tick(this, new EventArgs());
        }

        /// <summary>
        /// Starts this instance.
        /// </summary>
        public void Start()
        {
            this.InternalTimer.Start();
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            this.InternalTimer.Stop();
        }
        #endregion


        #region Properties        
        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        /// <value>The interval.</value>
        TimeSpan ITimer.IntervalSet
        {
            get { return this.InternalTimer.Interval; }
            set { this.InternalTimer.Interval = value; }
        }

        /// <summary>
        /// Setting true starts the timer, and setting false stops it, the same as Start and Stop.
        /// </summary>
        public bool IsEnebled { get { return this.InternalTimer.IsEnabled; } set { this.InternalTimer.IsEnabled = value; } }

        public object Tag { get { return this.InternalTimer.Tag; } set { this.InternalTimer.Tag = value; } }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when [tick].
        /// </summary>
        public event EventHandler Tick;        
        #endregion
    }
}
