/*
 * Routes all three process-wide sources of unhandled errors to UnhandledExceptionHandler: the WPF
 * dispatcher, the AppDomain and unobserved tasks. Each handler receives the application, the error
 * handler and an app-specific callback. Callers can use the callback overload, or the short
 * overload that supplies a default callback.
 */
using PrideZa.AppErrorHandler.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace PrideZa.ApplicationBase
{
	/// <summary>
	/// Application extensions.
	/// </summary>
	public static class ApplicationExtensions
	{
		/// <summary>
		/// Adds unhandled exceptions handlers
		/// </summary>
		/// <param name="application"></param>
		/// <param name="errorHandler"></param>
		public static void AddUnhandledExceptionHandlers(this Application application, IErrorHandler errorHandler)
		{
			// The default callback completes with false for every exception.
			AddUnhandledExceptionHandlers(application, errorHandler, (ex) => Task.FromResult(false));
		}

		/// <summary>
		/// Adds unhandled exceptions handlers
		/// </summary>
		/// <param name="application"></param>
		/// <param name="errorHandler"></param>
		/// <param name="appSpecificHandler"></param>
		public static void AddUnhandledExceptionHandlers(this Application application, IErrorHandler errorHandler, Func<Exception, Task<bool>> appSpecificHandler)
		{
			application.DispatcherUnhandledException += (sender, dispatcherUnhandledExceptionEvent)
				=> UnhandledExceptionHandler.HandleDispatcherUnhandledException(sender, dispatcherUnhandledExceptionEvent, application, errorHandler, appSpecificHandler);

			// This event and the task-scheduler event are static, process-wide events. Calling
			// this method twice subscribes twice, and both handlers run for each exception.
			AppDomain.CurrentDomain.UnhandledException += (sender, unhandledExceptionEvent)
				=> UnhandledExceptionHandler.HandleAppDomainUnhandledException(sender, unhandledExceptionEvent, application, errorHandler, appSpecificHandler);

			// The task-scheduler event fires only when a faulted task whose exception was never
			// observed is finalized, so the report can arrive long after the failure.
			TaskScheduler.UnobservedTaskException += (source, unobservedTaskExceptionArgs)
				=> UnhandledExceptionHandler.HandlerTaskShedulerUnobservedTaskException(source, unobservedTaskExceptionArgs, application, errorHandler, appSpecificHandler);
		}
	}
}
