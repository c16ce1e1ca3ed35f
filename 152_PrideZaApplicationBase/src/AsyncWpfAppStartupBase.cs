using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using PrideZa.AppErrorHandler;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.WindowsTools;
using PrideZa.Translation;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ApplicationBase;

/// <summary>
/// The async version of the AppStartupBase. OnStartupAsync() and OnExitAsync() methods are invoked on a main
/// application synchronization context task queue, i.e. they can use async/await to initialize the application.
/// </summary>
public abstract class AsyncWpfAppStartupBase : IDisposable
{
	private readonly IIdeaLogger ideaLogger =
		IdeaDiagnostics.GetLogger("common.wpfappbase", LoggerCreationOptions.ShortCategoryNameOnly);

	private ISettings<GeneralSettings> generalSettings;

	private Diagnostics.Internal.IIdeaWindowsInformationGetter windowsInformationGetter;

	private IIdeaEnvironmentTypeProvider environmentTypeProvider;

	private IFirstStartDialogPresenter firstStartDialogPresenter;

	/// <summary>
	/// App initialization performance transaction. We are starting it as soon as possible in the application.
	/// </summary>
	private IPerformanceTransaction appStartupMeasurementTransaction;

	private SplashScreen splashScreen;

	protected Application app;

	protected virtual void ConfigureMainWindow(Window mainWindow)
	{
	}

	/// <summary>
	/// Initializes common dependencies required by this <see cref="AsyncWpfAppStartupBase"/> base class.
	/// </summary>
	/// <param name="serviceProvider">The service provider used to retrieve dependencies.</param>
	protected void InitializeDependencies(IServiceProvider serviceProvider)
	{
		// We are using UI - so it is the WindowsUserProvider
		generalSettings = serviceProvider
			.GetRequiredSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>();

		windowsInformationGetter = serviceProvider
			.GetRequiredService<Diagnostics.Internal.IIdeaWindowsInformationGetter>();

		environmentTypeProvider = serviceProvider.GetRequiredService<IIdeaEnvironmentTypeProvider>();

		firstStartDialogPresenter = serviceProvider.GetRequiredService<IFirstStartDialogPresenter>();
	}

	/// <summary>
	/// Creates the main window and shows it. The method is called in the UI thread.
	/// </summary>
	protected virtual void CreateMainWindow(
		IAsyncApplication asyncApp,
		IWindowFactory windowFactory,
		Action onLoadedHandler,
		Action onClosedHandler)
	{
		ideaLogger.LogTrace("Creating the main window instance of type {Type}", windowFactory.WindowType);
		Window mainWindow = windowFactory.CreateWindow();

		ideaLogger.LogTrace("Configuring the main window");
		asyncApp.ConfigureMainWindow(mainWindow);
		ConfigureMainWindow(mainWindow);
		mainWindow.Loaded += (_, _) =>
		                     {
			                     ideaLogger.LogTrace("Main window was loaded, invoking OnLoaded handler");
			                     onLoadedHandler();
		                     };
		mainWindow.Closed += (_, _) =>
		                     {
			                     ideaLogger.LogTrace("Main window was closed, invoking OnClosed handler");
			                     onClosedHandler();
		                     };

		ideaLogger.LogTrace("Showing the main window");
		mainWindow.Show();
		ideaLogger.LogTrace("The main window is shown");
	}

	/// <summary>
	/// Creates the WPF application, initializes it on the UI thread. Shows a window if a window factory is provided.
	/// </summary>
	/// <param name="appFactory">The factory to create the WPF application object.</param>
	/// <param name="windowFactory">The factory to create the application's main window, if only asynchronous initialization is needed, pass null.</param>
	/// <param name="args">Command-line parameters.</param>
	/// <param name="enableFirstRunDialog">Enables the first run dialog if exists.</param>
	/// <returns>Returns an exit code that the application should return to the calling process.</returns>
	/// <exception cref="AggregateException">Forwarded exceptions form any initialization methods.</exception>
	/// <exception cref="Exception">Other unexpected exceptions, for example when the UI thread/dispatcher failed.</exception>
	protected async Task<int> RunAppAsync(IAppFactory appFactory, IWindowFactory windowFactory, string[] args, bool enableFirstRunDialog = true)
	{
		return await RunWpfApplicationAsynchronously(appFactory, windowFactory, args, enableFirstRunDialog);
	}

	/// <summary>
	/// Creates the WPF application, initializes it on the UI thread.
	/// </summary>
	/// <param name="appFactory">The factory to create the WPF application object.</param>
	/// <param name="args">Command-line parameters.</param>
	/// <param name="enableFirstRunDialog">Enables the first run dialog if exists.</param>
	/// <returns>Returns an exit code that the application should return to the calling process.</returns>
	/// <exception cref="AggregateException">Forwarded exceptions form any initialization methods.</exception>
	/// <exception cref="Exception">Other unexpected exceptions, for example when the UI thread/dispatcher failed.</exception>
	protected async Task<int> RunAppAsync(IAppFactory appFactory, string[] args, bool enableFirstRunDialog = true)
	{
		return await RunAppAsync( appFactory, null, args, enableFirstRunDialog);
	}

	private async Task<int> RunWpfApplicationAsynchronously(
		IAppFactory appFactory,
		IWindowFactory windowFactory,
		string[] args,
		bool enableFirstRunDialog = true)
	{
		if (windowFactory == null)
		{
			ideaLogger.LogTrace("Running application: application type = {ApplicationType}", appFactory.AppType);
		}
		else
		{
			ideaLogger.LogTrace(
				"Running application: application type = {ApplicationType}, main window type = {MainWindowType}",
				appFactory.AppType,
				windowFactory.WindowType);
		}

		appStartupMeasurementTransaction = ideaLogger.StartPerformanceTransaction("app.startup");

		using AppUsageLoggerService appUsageLogger = new ();

		// Signals that the app object has been created (the app main method or the initialization has failed) or
		// that initialization of the application has failed.
		// The value is true, if initialization has succeeded, false otherwise
		TaskCompletionSource<bool> appHasBeenCreatedFlag = new ();

		// Signals that the asynchronous initialization has ended or has failed. The value is true, when the
		// initialization has succeeded. Both cases may be that the initialization has been completed or the execution has
		// been terminated by calling Environment.Exit().
		TaskCompletionSource<bool> appAsyncInitHasBeenCompletedFlag = new ();

		// Signals that the application main has exited. The value is true, when successfully, false otherwise.
		TaskCompletionSource<bool> appHasShutDownFlag = new ();

		splashScreen = new SplashScreen("/SplashScreen.png");
		app = null;
		IAsyncApplication asyncApp = null;
		OnStartupResult onStartupResult = null;

		Exception initializationException = null;
		try
		{
			// The language is resolved before the UI thread starts, so that thread and the calling
			// thread get the same culture.
			CultureInfo requiredUiLocale = await LocalizationService
				.EvaluateRequiredUiLanguage(generalSettings, windowsInformationGetter, args);

			LocalizationService.SetThreadUiLocale(Thread.CurrentThread, requiredUiLocale, "the main application thread");

			initializationException = null;

			// The application object must BE CREATED on the MAIN thread
			Thread thread = new (() =>
			                     {
				                     try
				                     {
					                     ideaLogger.LogTrace("Main application thread start");

					                     LocalizationService.SetThreadUiLocale(
						                     Thread.CurrentThread,
						                     requiredUiLocale,
						                     "the main application UI thread");

					                     // Setting STA here has no effect because the thread is
					                     // already running; the call before Start is the one that
					                     // takes effect.
					                     Thread.CurrentThread.SetApartmentState(ApartmentState.STA);

					                     UIThreadDetection.RegisterUiThreadId(Thread.CurrentThread, environmentTypeProvider);

					                     // Show splash screen, set the default cursor
					                     ideaLogger.LogTrace("Showing the splash screen");
					                     splashScreen.Show(false);

					                     ideaLogger.LogTrace("Creating instance of the application object with type {Type}", appFactory.AppType);
					                     ideaLogger.WithPerformanceTransaction("app.startup.ctor", _ =>
					                                                                                {
						                     app = appFactory.CreateApp();

						                     // In the case that we return ended exit code from OnStartupAsync, everything is ended in the message loop,
						                     // before the main window is shown. Thus, we must to create a main window in the OnStartupAsync callback. Therefore,
						                     // we must to set the explicitly the shutdown mode and wait for the app exit. We believe that this should cause only rare
						                     // problems.
						                     try
						                     {
							                     // Explicit shutdown keeps the message loop alive
							                     // when OnStartupAsync returns before any window
							                     // exists; without it WPF could end the application
							                     // as soon as the last window closes, before the main
							                     // window is created.
							                     app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
						                     }
						                     catch (Exception setShutdownModeException)
						                     {
							                     ideaLogger.LogInformation(
								                     "Setting of the application shutdown mode failed",
								                     setShutdownModeException);
						                     }

						                     // The cast throws InvalidCastException if the
						                     // factory's application does not implement
						                     // IAsyncApplication; the outer catch then reports it
						                     // as a main thread failure.
						                     asyncApp = (IAsyncApplication)app;
					                     });

					                     // WPF only: set handling of dispatcher request processing failures; in the production the failure is ignored and the processing continues. In the development, the failure is thrown.
					                     BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailureOptions dispatcherRequestProcessingFailureHandlingMode =
						                     environmentTypeProvider.RunningInProductionEnvironment()
							                     ? BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailureOptions.Continue
							                     : BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailureOptions.Throw;
					                     ideaLogger.LogDebug(
						                     "Setting handling of the dispatcher request processing failure mode to {Mode}.",
						                     dispatcherRequestProcessingFailureHandlingMode);
					                     BaseCompatibilityPreferences.HandleDispatcherRequestProcessingFailure =
						                     dispatcherRequestProcessingFailureHandlingMode;

					                     // Handlers are registered before the created flag is set,
					                     // so the caller never sees an application without them.
					                     asyncApp.SetMainWindowEventHandlers(OnMainWindowLoadedHandler, OnMainWindowClosedHandler);

					                     // Releases the awaiting caller; from here on the
					                     // application object and its dispatcher may be used from
					                     // other threads.
					                     appHasBeenCreatedFlag.TrySetResult(true);

					                     ideaLogger.LogEventInformation(new ApplicationStartedEvent());

					                     // If the user closes the main window only application.Exit is invoked. We must shut down the message loop by ourselves.
					                     app.Exit += (_, _) =>
					                                 {
						                                 ideaLogger.LogTrace("Application has exited, invoking dispatcher shutdown");
						                                 app.Dispatcher.InvokeShutdown();
					                                 };

					                     // The notification the dispatcher has completed the processing of all posted operations.
					                     // Note the message loop finishes only if:
					                     // * Main window has been closed by the user and the application.Exit event has been raised - we call Dispatcher.InvokeShutdown() (see above)
					                     // * After a call of Environment.Exit().
					                     // * After a call of Dispatcher.InvokeShutDown().
					                     app.Dispatcher.ShutdownFinished += (_, _) =>
					                                                        {
						                                                        ideaLogger.LogTrace("Application dispatcher shutdown has finished");
						                                                        appHasShutDownFlag.TrySetResult(true);
					                                                        };

					                     // Run the application executing synchronous OnStartup(). After the main window closed (or app.MainWindow.Close() invoked) application ends its execution
					                     ideaLogger.LogTrace("Starting the application message loop");

					                     // Close the splash screen just after the first run dialog close action is invoked in the pending dispatcher queue. It means
					                     // the splash screen will be closed just after the first run dialog opens. We don't need to wait for user input in the first window.
					                     splashScreen.Close(TimeSpan.Zero);

					                     // Blocks this thread until the dispatcher shuts down; the
					                     // startup work below is queued onto this loop by the
					                     // calling thread.
					                     app.Run();
				                     }
				                     catch (Exception ex)
				                     {
					                     ideaLogger.LogInformation(
						                     "Main application thread run failed with {ExceptionType} {ExceptionMessage}",
						                     ex.GetType().Name,
						                     ex.Message);
					                     initializationException = ex;
					                     // The dispatcher is shut down here, because its thread no longer
					                     // processes requests sent by the calling thread.
					                     app?.Dispatcher.InvokeShutdown();
					                     // Both flags are set on failure so that neither wait in
					                     // the calling thread can hang; TrySetResult ignores a
					                     // flag that was already set.
					                     appHasBeenCreatedFlag.TrySetResult(false);
					                     appHasShutDownFlag.TrySetResult(false);
				                     }

				                     ideaLogger.LogTrace("Main application thread end");
			                     });

			ideaLogger.LogTrace("Starting main application thread");
			// WPF requires an STA thread, and the apartment can only be set before the thread
			// starts.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ideaLogger.LogTrace("Main application thread started with ID {Id}", thread.ManagedThreadId);

			// Wait for the application object create (and run)
			ideaLogger.LogTrace("Waiting for the application to complete the creation");
			// Finishes with false on failure; the exception is reported through
			// initializationException rather than through the task.
			await appHasBeenCreatedFlag.Task;
			CheckInitializationException(initializationException, "Main thread of the application failed");

			// This does not block, because calls are coming from a proper thread
			await app.Dispatcher.Invoke(async () =>
			                            {
				                            try
				                            {
					                            ideaLogger.LogTrace("Invoking OnStartupAsync()");
					                            await ideaLogger.WithPerformanceTransactionAsync("app.startup.onstartupasync", async _ =>
					                                                                                                           {
						                                                                                                           OnStartupResult result = await asyncApp.OnStartupAsync(args, requiredUiLocale);
						                                                                                                           onStartupResult = result;
						                                                                                                           Ensure.ReferenceNotNull(
							                                                                                                           onStartupResult,
							                                                                                                           "OnStartupAsync() call must not return a null result");
						                                                                                                           ideaLogger.LogTrace(
							                                                                                                           "Returned from OnStartupAsync(): OverridenExitCode = {ExitCode}",
							                                                                                                           onStartupResult.OverridenExitCode.HasValue
								                                                                                                           ? onStartupResult.OverridenExitCode.Value.ToString()
								                                                                                                           : "");
					                                                                                           });

					                            ideaLogger.LogTrace("Showing the First start dialog");
					                            // The dialog is owned by whatever MainWindow exists
					                            // at this point, which may be null because the main
					                            // window is normally created later.
					                            if (enableFirstRunDialog)
					                            {
						                            await ideaLogger.WithPerformanceTransactionAsync("app.startup.firststart", async _ =>
							                                                                                                       await firstStartDialogPresenter.ShowDialogIfRequiredAsync(Application.Current.MainWindow));
					                            }

					                            if (asyncApp.BackgroundInitializationDispatcher != null)
					                            {
						                            ideaLogger.LogDebug("Waiting for the completion of the background initialization jobs");
						                            await asyncApp.BackgroundInitializationDispatcher.Complete();
					                            }
					                            else
					                            {
						                            ideaLogger.LogTrace(
							                            "The application does not have a background initialization dispatcher, skipping the wait for the background initialization jobs completion");
					                            }

					                            // SetResult rather than TrySetResult: a second
					                            // completion throws, and this block runs only once.
					                            appAsyncInitHasBeenCompletedFlag.SetResult(true);

					                            // Let the main dialog to create
					                            asyncApp.SetAsynchronousInitializationCompleted(true);
				                            }
				                            catch (Exception ex)
				                            {
					                            ideaLogger.LogInformation(
						                            "Asynchronous application initialization failed with {ExceptionType} {ExceptionMessage}",
						                            ex.GetType().Name,
						                            ex.Message);
					                            initializationException = ex;
					                            appAsyncInitHasBeenCompletedFlag.SetResult(false);

					                            // Let the main dialog to not create
					                            asyncApp.SetAsynchronousInitializationCompleted(false);
				                            }
			                            });

			// The first run dialog may have changed the required language
			CultureInfo currentUiLocale = await LocalizationService
				.EvaluateRequiredUiLanguage(generalSettings, windowsInformationGetter, args);
			if (!currentUiLocale.Equals(requiredUiLocale))
			{
				ideaLogger.LogDebug(
					"Current thread language changed from {CurrentLocale} to {Locale} after running first run dialog.",
					requiredUiLocale.Name,
					currentUiLocale.Name);
				LocalizationService.SetThreadUiLocale(Thread.CurrentThread, currentUiLocale, "current thread");
			}

			ideaLogger.LogTrace("Waiting for the application to complete the asynchronous initialization");
			await appAsyncInitHasBeenCompletedFlag.Task;
			CheckInitializationException(initializationException, "Initialization (async) of the application failed");

			// A null override code means OnStartupAsync did not request shutdown, so the main
			// window is created; any value skips the UI and waits for the shutdown.
			if (Equals(onStartupResult.OverridenExitCode, null))
			{
				// This does not block, because calls are coming from a proper thread
				app.Dispatcher.Invoke(() =>
				                      {
					                      try
					                      {
						                      // We must have the correct current thread culture not only in the main thead, but on the main window creating thread (the main thread).
						                      Thread.CurrentThread.LogCurrentUICulture("the dispatcher thread");
						                      ideaLogger.LogTrace("Creating and showing the main window");
						                      // Failures are stored instead of thrown so that the
						                      // check below rethrows them on the calling thread.
						                      CreateMainWindow(asyncApp, windowFactory, OnMainWindowLoadedHandler, OnMainWindowClosedHandler);
					                      }
					                      catch (Exception ex)
					                      {
						                      ideaLogger.LogTrace("Creation of the main window failed with {ExceptionType} {ExceptionMessage}", ex.GetType().Name, ex.Message);
						                      initializationException = ex;
					                      }
				                      });

				CheckInitializationException(initializationException, "Main window initialization failed");
			}
			else
			{
				ideaLogger.LogTrace(
					"Skipping the initialization of the application UI, the OnStartupAsync requested shutdown");
			}
		}
		catch (Exception ex)
		{
			ideaLogger.LogTrace("Closing the splash screen");
			splashScreen.Close(TimeSpan.Zero);

			// The result may still be null when the failure came before OnStartupAsync returned;
			// the HResult becomes the exit code returned later.
			onStartupResult ??= new OnStartupResult();
			onStartupResult.OverridenExitCode = ex.HResult;

			// When asyncApp is null (the application failed to start) or ConsoleMode is true, the
			// failure is only logged and no dialog is shown.
			if (asyncApp?.ConsoleMode == false)
			{
				await asyncApp.ErrorHandler.HandleCriticalAsync(
					asyncApp.Logger,
					ex,
					"Application startup failed",
					errorHandlingParameters: new ErrorHandlingParameters
					                         {
						                         DialogTitle = Resources.ErrorTitleUnableToOpenTheApplication,
						                         ShowDialogUnderInvisibleWindow = true
					                         });
			}
			else
			{
				ideaLogger.LogCritical("Application startup failed", ex);
			}

			if (!Equals(app, null))
			{
				try
				{
					// If the main window is not created, the call does nothing. We must to tell the shutdown code from the OnStartupAsync() / appStartupMainThreadFinishedAndAppAppHasReturnedResultFlag and then Shutdown.
					app.Dispatcher.Invoke(() =>
					                      {
						                      ideaLogger.LogInformation("Shutting down the application with exit code {ExitCode}", ex.HResult);
						                      try
						                      {
							                      app.Shutdown(ex.HResult);
						                      }
						                      catch (Exception innerException)
						                      {
							                      ideaLogger.LogDebug(
								                      "Requesting of the application shutdown failed with {ExceptionType} {ExceptionMessage}",
								                      innerException.GetType().Name,
								                      innerException.Message);
							                      appHasShutDownFlag.TrySetResult(false);
						                      }
					                      });
				}
				catch (Exception invokeException)
				{
					ideaLogger.LogDebug(
						"Requesting of the application shutdown failed with {ExceptionType} {ExceptionMessage}",
						invokeException.GetType().Name,
						invokeException.Message);
					appHasShutDownFlag.TrySetResult(false);
				}
			}
			else
			{
				ideaLogger.LogTrace("Setting the flag the application has shut down");
				// Without an application object no dispatcher will ever set the shutdown flag, so
				// it is set here.
				appHasShutDownFlag.TrySetResult(false);
			}
		}

		ideaLogger.LogTrace("Waiting for the application to shut down");
		await appHasShutDownFlag.Task;
		// Cancel has an effect only when the main window never loaded; otherwise the loaded
		// handler has already completed the transaction.
		appStartupMeasurementTransaction.Cancel();

		// Environment.ExitCode is the default; an override from OnStartupAsync or from a startup
		// failure replaces it.
		int exitCode = Environment.ExitCode;
		ideaLogger.LogTrace("Exit code from the environment is {ExitCode}", exitCode);
		if (onStartupResult.OverridenExitCode != null)
		{
			ideaLogger.LogTrace(
				"Overriding exit code value {OriginalExitCode} to {ExitCode}",
				exitCode,
				onStartupResult.OverridenExitCode.Value);
			exitCode = onStartupResult.OverridenExitCode.Value;
		}

		// OnExitAsync runs only if the application object was created and cast; usage logging is
		// disposed before the exit event is logged.
		if (asyncApp != null)
		{
			appUsageLogger.Dispose();
			ideaLogger.LogEventInformation(new ApplicationExitedEvent(exitCode));
			
			ideaLogger.LogTrace("Invoking OnExitAsync(exit code = {ExitCode})", exitCode);
			await asyncApp.OnExitAsync(exitCode);
			ideaLogger.LogTrace("Returned from OnExitAsync()");
		}
		else
		{
			ideaLogger.LogTrace(
				"Skipping the OnExitAsync(), the application has not been initialized correctly");
		}

		return exitCode;
	}

	private void OnMainWindowLoadedHandler()
	{
		ideaLogger.LogTrace("On main window loaded - begin");

		// Startup time is measured up to the first load of the main window.
		appStartupMeasurementTransaction.Complete();

		ideaLogger.LogTrace("Closing the splash screen");
		splashScreen.Close(TimeSpan.Zero);
		ideaLogger.LogTrace("On main window loaded - end");
	}

	private void OnMainWindowClosedHandler()
	{
		ideaLogger.LogTrace("Application main window was closed. Invoking application shutdown.");
		// ShutdownMode is explicit, so the dispatcher is stopped here; its ShutdownFinished event
		// releases the startup method.
		app.Dispatcher.InvokeShutdown();
	}
	
	/// <summary>
	/// Wraps the stored failure so that the caller receives the stage message with the cause as the
	/// inner exception.
	/// </summary>
	private static void CheckInitializationException(Exception initializationException, string message)
	{
		if (initializationException != null)
		{
			throw new AggregateException(message, initializationException);
		}
	}

	public virtual void Dispose()
	{
		appStartupMeasurementTransaction?.Dispose();
	}
}
