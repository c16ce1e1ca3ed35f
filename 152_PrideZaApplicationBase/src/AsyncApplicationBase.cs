using PrideZa.Diagnostics;
using PrideZa.AppErrorHandler.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Globalization;

namespace PrideZa.ApplicationBase
{
    /// <summary>
    /// Base class for async application initialization
    /// </summary>
    public abstract class AsyncApplicationBase : Application, IAsyncApplication
    {
        /// <summary>
        /// Method executed on application start. Is executed asynchronously.
        /// </summary>
        /// <param name="args"></param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public abstract Task<OnStartupResult> OnStartupAsync(string[] args, CultureInfo cultureInfo);

        /// <summary>
        /// Method executed when the application is about to shut down.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public abstract Task OnExitAsync(int exitCode);

        /// <summary>
        /// Logger specifically configured for this type of application
        /// </summary>
        public IIdeaLogger Logger { get; }

        /// <summary>
        /// Error handler of the application
        /// </summary>
        public IErrorHandler ErrorHandler { get; }

        /// <summary>
        /// Background dispatcher of the application.
        /// </summary>
        public IBackgroundDispatcher BackgroundInitializationDispatcher { get; }

        /// <summary>
        /// token for application cancelation
        /// </summary>
        public CancellationTokenSource CancellationTokenSource { get; protected set; }

        
        /// <summary>
        /// Indicates whether this is a console mode only application ( such as creating images, ...)
        /// </summary>
        public virtual bool ConsoleMode => false;

        /// <summary>
        /// Logger of the application
        /// </summary>
        protected readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("launcher.app");

        /// <summary>
        /// Base class for async application
        /// </summary>
        /// <param name="loggerName">loggerName.</param>
        /// <param name="errorHandler">The ErrorHandler of the application.</param>
        public AsyncApplicationBase(string loggerName, IErrorHandler errorHandler)
        {
            // The field initializer has already run, so this replaces the default "launcher.app"
            // logger with one named for this application; Logger exposes the same instance.
            this.ideaLogger = IdeaDiagnostics.GetLogger(loggerName);
            this.Logger = this.ideaLogger;
            // Kept so derived classes can pass it to AddUnhandledExceptionHandlers during startup.
            this.ErrorHandler = errorHandler;
            // Each application gets its own background dispatcher for initialization work, so that
            // work does not run on the UI thread.
            this.BackgroundInitializationDispatcher = new BackgroundDispatcher("app.init.");
            // Created here so it exists before startup runs; derived classes may replace it, and
            // cancelling it is the shared signal for the application to stop.
            CancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Allows to set main event handlers after loaded and closed of the main window is set.
        /// </summary>
        /// <param name="onLoadedHandler">Loaded handler callback</param>
        /// <param name="onClosedHandler">Closed handler callback</param>
        public virtual void SetMainWindowEventHandlers(Action onLoadedHandler, Action onClosedHandler)
        {

        }

        /// <summary>
        /// Allows to set the status that signalizes that the Asynchronous initialization is finished.
        /// </summary>
        public virtual void SetAsynchronousInitializationCompleted(bool result)
        {

        }

        /// <summary>
        /// Configure MainWindow
        /// </summary>
        /// <param name="mainWindow"></param>
        public virtual void ConfigureMainWindow(Window mainWindow)
        {

        }
    }
}
