/*
 * Minimal ILogger that writes every entry to the console as "Level : message". It is passed to the
 * environment installer.
 */
using System;
using Microsoft.Extensions.Logging;

namespace DotNetKit.Env
{
    class LoggerPublisher: ILogger
    {
        /// <summary>
        /// Returns null, so scopes are not tracked and a using block over the result has nothing to
        /// dispose.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }

        public bool IsEnabled(LogLevel logLevel)
        {
            // Every level is enabled, so callers never skip building a message.
            return true;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // The exception is printed only if the formatter puts it into the text. Without a
            // formatter, the state's string form is used.
            string message = formatter != null ? formatter(state, exception) : Convert.ToString(state);
            SendMessage(logLevel.ToString(), message);
        }

        public void SendMessage(string v1, string v2)
        {
            Console.WriteLine(v1 + " : " + v2);
        }
    }
}
