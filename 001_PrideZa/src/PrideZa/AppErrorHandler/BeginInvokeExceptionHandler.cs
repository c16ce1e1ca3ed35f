namespace PrideZa.AppErrorHandler
{
    using PrideZa.Diagnostics;
    using System;
    using System.Threading;
    using System.Windows.Threading;

    /// <summary>Helper class for WPF dispatcher for adding exception handling for methods called through "BeginInvoke".</summary>
    public static class BeginInvokeExceptionHandler
    {
        /// <summary>Logger for the current source file.</summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
            "apperr.begininvokeexhandler",
            LoggerCreationOptions.NoTroubleshootingService);

        /// <summary>Begins the invoke with exception logging.</summary>
        /// <param name="dispatcher">The dispatcher used for the "BeginInvoke" calls of the method.</param>
        /// <param name="exceptionContext">
        /// Contextual information about the operation that is being performed. The appropriate exception
        /// infomation will be appended to this context information.
        /// </param>
        /// <param name="method">The method that will be called through dispatcher "BeginInvoke" method.</param>
        /// <param name="dispatcherPriority">The dispatcher priority to be used for the "BeginInvoke" call.</param>
        /// <returns>The dispatcher operation that is being performed by the calling thread.</returns>
        public static DispatcherOperation BeginInvokeWithExceptionLogging(
            Dispatcher dispatcher,
            string exceptionContext,
            Action method,
            DispatcherPriority dispatcherPriority = DispatcherPriority.Normal)
        {
            // The delegate catches and logs every exception itself, so a failure never reaches the
            // dispatcher's unhandled-exception path. A caller awaiting the returned operation
            // therefore cannot tell whether the method succeeded.
            return dispatcher.BeginInvoke(
                dispatcherPriority, new ThreadStart(() =>
                {
                    try
                    {
                        // Both debug lines bracket the call, so a "Calling" entry with no matching
                        // "Returned" or error entry means the method never came back.
                        ideaLogger.LogDebug($"{exceptionContext}: Calling method {method.Method.Name}...");
                        method();
                        ideaLogger.LogDebug($"{exceptionContext}: Returned from method {method.Method.Name}.");
                    }
                    catch (Exception e)
                    {
                        ideaLogger.LogError($"{exceptionContext}: method {method.Method.Name} failed", e);
                    }
                }));
        }

        /// <summary>Begins the invoke for an aynchronous method with exception logging.</summary>
        /// <param name="dispatcher">The dispatcher used for the "BeginInvoke" calls of the method.</param>
        /// <param name="exceptionContext">
        /// Contextual information about the operation that is being performed. The appropriate exception
        /// infomation will be appended to this context information.
        /// </param>
        /// <param name="methodAsync">The method that will be called through dispatcher "BeginInvoke" method.</param>
        /// <param name="dispatcherPriority">The dispatcher priority to be used for the "BeginInvoke" call.</param>
        /// <returns>The dispatcher operation that is being performed by the calling thread.</returns>
        public static DispatcherOperation BeginInvokeWithExceptionLoggingAsync(
            Dispatcher dispatcher,
            string exceptionContext,
            Func<System.Threading.Tasks.Task> methodAsync,
            DispatcherPriority dispatcherPriority = DispatcherPriority.Normal)
        {
            // The async lambda is passed as a ThreadStart, so it runs as async void. The returned
            // operation completes at the first incomplete await, not when methodAsync finishes.
            // Faults from the task are observed only by the catch below.
            return dispatcher.BeginInvoke(
                dispatcherPriority, new ThreadStart(async () =>
                {
                    try
                    {
                        ideaLogger.LogDebug($"{exceptionContext}: Calling method {methodAsync.Method.Name}...");
                        await methodAsync();
                        ideaLogger.LogDebug($"{exceptionContext}: Returned from method {methodAsync.Method.Name}.");
                    }
                    catch (Exception e)
                    {
                        ideaLogger.LogError($"{exceptionContext}: method {methodAsync.Method.Name} failed", e);
                    }
                }));
        }
    }
}
