using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;

namespace PrideZa.ApplicationBase;

/// <summary>
/// Makes the WPF application object of a program (on its UI thread).
/// </summary>
public interface IAppFactory
{
	/// <summary>Full name of the application type made.</summary>
	string AppType { get; }

	Application CreateApp();
}

/// <summary>
/// Makes the main window of a program.
/// </summary>
public interface IWindowFactory
{
	/// <summary>Full name of the window type made.</summary>
	string WindowType { get; }

	Window CreateWindow();
}

/// <summary>
/// An application started asynchronously by <see cref="AsyncWpfAppStartupBase"/>.
/// </summary>
public interface IAsyncApplication
{
	Task<OnStartupResult> OnStartupAsync(string[] args, CultureInfo cultureInfo);

	Task OnExitAsync(int exitCode);

	IIdeaLogger Logger { get; }

	IErrorHandler ErrorHandler { get; }

	IBackgroundDispatcher BackgroundInitializationDispatcher { get; }

	CancellationTokenSource CancellationTokenSource { get; }

	bool ConsoleMode { get; }

	void SetMainWindowEventHandlers(Action onLoadedHandler, Action onClosedHandler);

	void SetAsynchronousInitializationCompleted(bool result);

	void ConfigureMainWindow(Window mainWindow);
}

/// <summary>
/// Runs named background jobs of an application's start; Complete waits for all of them.
/// </summary>
public interface IBackgroundDispatcher
{
	void AddJob(string jobName, Action<IPerformanceTransaction> job);

	void AddJob(string jobName, Func<IPerformanceTransaction, Task> job);

	Task Complete();
}
