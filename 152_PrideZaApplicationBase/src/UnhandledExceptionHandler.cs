using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;

namespace PrideZa.ApplicationBase
{
	/// <summary>
	/// The handlers <see cref="ApplicationExtensions.AddUnhandledExceptionHandlers(Application, IErrorHandler, Func{Exception, Task{bool}})"/>
	/// hooks: the application's own handler is asked first; when it does not take the exception,
	/// the error handler reports it (critical when the process ends with it, else error).
	/// </summary>
	public static class UnhandledExceptionHandler
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.unhandledexception");

		/// <summary>
		/// An exception on the UI dispatcher: marked handled, so the application goes on, and reported.
		/// </summary>
		public static async void HandleDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e, Application application, IErrorHandler errorHandler, Func<Exception, Task<bool>> appSpecificHandler)
		{
			e.Handled = true;
			await HandleAsync(e.Exception, "Unhandled exception on the UI dispatcher", errorHandler, appSpecificHandler, critical: false);
		}

		/// <summary>
		/// An exception no thread caught: when the runtime ends the process it is reported as critical.
		/// </summary>
		public static async void HandleAppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e, Application application, IErrorHandler errorHandler, Func<Exception, Task<bool>> appSpecificHandler)
		{
			Exception exception = e.ExceptionObject as Exception ?? new Exception(Convert.ToString(e.ExceptionObject));
			await HandleAsync(exception, "Unhandled exception in the application domain", errorHandler, appSpecificHandler, critical: e.IsTerminating);
		}

		/// <summary>
		/// A faulted task whose exception nobody observed: marked observed and reported.
		/// </summary>
		public static async void HandlerTaskShedulerUnobservedTaskException(object source, UnobservedTaskExceptionEventArgs e, Application application, IErrorHandler errorHandler, Func<Exception, Task<bool>> appSpecificHandler)
		{
			e.SetObserved();
			await HandleAsync(e.Exception, "Unobserved exception of a task", errorHandler, appSpecificHandler, critical: false);
		}

		private static async Task HandleAsync(Exception exception, string logMessage, IErrorHandler errorHandler, Func<Exception, Task<bool>> appSpecificHandler, bool critical)
		{
			try
			{
				if (appSpecificHandler != null && await appSpecificHandler(exception))
				{
					ideaLogger.LogDebug("{LogMessage} was handled by the application", logMessage);
					return;
				}

				if (critical)
				{
					await errorHandler.HandleCriticalAsync(ideaLogger, exception, logMessage);
				}
				else
				{
					await errorHandler.HandleErrorAsync(ideaLogger, exception, logMessage);
				}
			}
			catch (Exception handlingException)
			{
				ideaLogger.LogError("Handling of an unhandled exception failed", handlingException);
			}
		}
	}
}
