/*
 * Tracks how long the application runs by logging session-duration events. From construction, a
 * repeating timer fires every 60 minutes and logs a full-interval "ongoing" event, then records
 * when it fired. Dispose logs the time since that last tick, or since construction if the timer
 * never fired, as the final event, and then stops the timer.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using System;
using System.Timers;

namespace PrideZa.ApplicationBase
{
    public class AppUsageLoggerService : IDisposable
    {
        private readonly Timer timer;
        private bool disposedValue;
        private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.appusage");
        private readonly TimeSpan logInterval = TimeSpan.FromMinutes(60);
        /// <summary>
        /// Starts at construction time, so a session shorter than one interval still reports its
        /// whole length on disposal.
        /// </summary>
        private DateTime lastLogTime = DateTime.Now;

        public AppUsageLoggerService()
        {
            timer = new Timer(logInterval.TotalMilliseconds);
            timer.Elapsed += LogUsageTime;
            timer.AutoReset = true;
            timer.Start();
        }

        private void LogUsageTime(object sender, ElapsedEventArgs e)
        {
            // Always logs the fixed 60-minute interval, not the measured time since the previous
            // tick.
            ideaLogger.LogEventInformation(new SessionDurationEvent(logInterval, LogStatus.Ongoing));
            lastLogTime = e.SignalTime;
        }


        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    TimeSpan timeSpan = DateTime.Now - lastLogTime;
                    // For example, disposing 25 minutes after the last tick logs a 25-minute event
                    // with Last status.
                    if (timeSpan.TotalSeconds > 0)
                    {
                        ideaLogger.LogEventInformation(new SessionDurationEvent(timeSpan, LogStatus.Last));

                    }
                    timer?.Dispose();
                }

                // Set even when disposing is false, so a later call cannot log a second final
                // event.
                disposedValue = true;
            }
        }


        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
