/*
 * Hosts a CefSharp Chromium browser in a WPF control that shows HTML reports and exports them to
 * print preview, PDF and Word. The constructor initializes CEF once per process; after that, the
 * Url dependency property and the browser's initialized event together decide when a page loads,
 * so a Url set early is loaded once the browser is ready. Printing and PDF export render through
 * CEF's PrintToPdf with fixed A4 settings and finish in callbacks that either open the preview
 * window or post-process and open the file. SetHeaderFooter saves and overwrites Internet Explorer
 * page-setup registry values, which RestoreHeaderFooter writes back, and Dispose deletes the
 * per-instance temporary folder holding generated files.
 */
using CefSharp;
using CefSharp.Event;
using CefSharp.JavascriptBinding;
using CefSharp.Wpf;
using GALVENO.Common;
using PrideZa.AppErrorHandler;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.AppErrorHandler.Services;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.Pdf.Abstractions;
using PrideZa.Pdf.PdfSharp;
using PrideZa.WebBrowser.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;


namespace PrideZa.WebBrowser.Html;

/// <summary>
/// Interaction logic for HtmlControl.xaml
/// </summary>
public partial class HtmlControl : UserControl, IDisposable, IHtmlControl
{
	/// <summary>
	/// Changes go through OnUrlChanged, which loads the new address only when the browser is
	/// already initialized.
	/// </summary>
	public static readonly DependencyProperty UrlProperty = DependencyProperty.Register("Url", typeof(Uri), typeof(HtmlControl), new PropertyMetadata(null, OnUrlChanged));

	private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("webbrowser.htmlcontrol");

	private const string pageSetupRegistry = "HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup";

	private const string headerNameRegistry = "header";

	private const string footerNameRegistry = "footer";

	private const string printBackgroundNameRegistry = "Print_Background";

	/// <summary>
	/// Registry values saved by SetHeaderFooter before it overwrites them; null means nothing is
	/// pending for RestoreHeaderFooter to write back.
	/// </summary>
	private object headerTemp;

	private object footerTemp;

	private object printBackgroundTemp;

	/// <summary>
	/// Names this instance's temporary folder under LocalApplicationData, so separate controls
	/// never share or delete each other's generated files.
	/// </summary>
	private System.Guid myInstanceID = Guid.NewGuid();

	/// <summary>
	/// Zoom limits checked before each zoom step; the check happens before the step, so with an
	/// increment of 0.5 a level of 10.0 still zooms in to 10.5 and only then stops.
	/// </summary>
	private readonly int maxZoomLevel = 10;

	private readonly int minZoomLevel;

	private IErrorHandler errorHandler;

	/// <summary>
	/// Offscreen browser used for Word export, created on the first SaveAsWordTo call and reused
	/// afterwards.
	/// </summary>
	private ChromiumWebBrowser browser;

	/// <summary>
	/// Read by the callbackObj resolver when JavaScript first asks for the object, not when the
	/// handler is attached, so it always carries the path from the latest SaveAsWordTo call.
	/// </summary>
	private string wordExportPath;

	private bool disposed;

	public static bool AllVisible
	{
		set
		{
		}
	}

	public string ReportUrl { get; set; }

	public string ReportWithHeaderUrl { get; set; }

	public Uri Url
	{
		get
		{
			return (Uri)GetValue(UrlProperty);
		}
		set
		{
			SetValue(UrlProperty, value);
		}
	}

	public Uri UrlForExport { get; set; }

	private string LicenceName
	{
		get
		{
			// Yields an empty string when the key is missing or its value is null.
			string result = string.Empty;
			DE.Instance.Data.TryGetValue(871, out var value);
			if (value != null)
			{
				result = value.ToString();
			}
			return result;
		}
	}

	public HtmlControl()
	{
		// Sets the process working directory to the assembly folder, so relative paths used later
		// resolve against the install location.
		Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty);
		ideaLogger.LogDebug("Html control CurrentDirectory + {0}", Directory.GetCurrentDirectory());
		ideaLogger.LogDebug("Html control Assembly directory + {0}", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
		// CEF can be initialized only once per process, so later instances skip straight to
		// building their own browser.
		if (!Cef.IsInitialized)
		{
			string directoryToInitialize = GetCacheFolderPath();
			ideaLogger.LogDebug("Clear Cef cache before initializing");
			// The shared cache root is cleared before use, and the cache itself goes into a
			// subfolder named after the current process id, so concurrent processes get separate
			// caches.
			TryDeleteCache(directoryToInitialize);
			ideaLogger.LogDebug("Initializing Cef");
			directoryToInitialize = Path.Combine(directoryToInitialize, Process.GetCurrentProcess().Id.ToString());
			if (!Directory.Exists(directoryToInitialize))
			{
				Directory.CreateDirectory(directoryToInitialize);
			}
			CefSettings cefSettings = new CefSettings
			{
				CachePath = directoryToInitialize,
				LogSeverity = LogSeverity.Disable,
				Locale = CultureInfo.CurrentUICulture.ToString()
			};
			cefSettings.RegisterScheme(new CefCustomScheme
			{
				SchemeName = "localfile",
				SchemeHandlerFactory = new CefSharpSchemeLocalFileHandlerFactory()
			});
			cefSettings.CefCommandLineArgs.Add("disable-application-cache", "1");
			cefSettings.CefCommandLineArgs.Add("disable-gpu-shader-disk-cache", "1");
			cefSettings.DisableGpuAcceleration();
			CefSharpSettings.SubprocessExitIfParentProcessClosed = true;
			string folderOfResults = Path.GetDirectoryName(cefSettings.BrowserSubprocessPath);
			string cefSharpBrowserSubProcessExeFileName = Path.GetFileName(cefSettings.BrowserSubprocessPath);
			ideaLogger.LogDebug("Html control browser subprocess path + {0}", Path.GetDirectoryName(cefSettings.BrowserSubprocessPath));
			// When the default subprocess path is not in a native folder, it is moved two levels
			// up into one; for example C:\app\bin\x64 becomes C:\app\native.
			if (folderOfResults != null && !folderOfResults.Contains("native"))
			{
				string relocatedPath = Path.GetFullPath(Path.Combine(folderOfResults, "..", "..", "native"));
				cefSettings.BrowserSubprocessPath = Path.Combine(relocatedPath, cefSharpBrowserSubProcessExeFileName);
				ideaLogger.LogDebug("Html control new browser subprocess path + {0}", Path.GetDirectoryName(cefSettings.BrowserSubprocessPath));
			}
			Cef.Initialize(cefSettings, performDependencyCheck: false, null);
			ideaLogger.LogDebug("Cef is initialized");
		}
		errorHandler = ErrorHandlerFactory.GetErrorHandlerInstance();
		ideaLogger.LogDebug("Initializing HtmlControl");
		InitializeComponent();
		// ZoomLevelIncrement makes every zoom command move the level by 0.5.
		webBrowserHost.MenuHandler = new MenuHandler(this, CultureInfo.CurrentUICulture);
		webBrowserHost.ZoomLevelIncrement = 0.5;
		webBrowserHost.MouseWheel += OnMouseWheel;
		webBrowserHost.KeyDown += OnKeyDown;
		webBrowserHost.IsBrowserInitializedChanged += WebBrowserHost_IsBrowserInitializedChanged;
		webBrowserHost.LoadError += WebBrowserHost_LoadError;
	}

	private void WebBrowserHost_LoadError(object sender, LoadErrorEventArgs e)
	{
		ideaLogger.LogError("HtmlControl load error " + e.ErrorText, e);
	}

	private void WebBrowserHost_IsBrowserInitializedChanged(object sender, DependencyPropertyChangedEventArgs e)
	{
		if (webBrowserHost.IsBrowserInitialized)
		{
			ideaLogger.LogDebug("HtmlControl is initialized");
		}
		// Covers a Url assigned before the browser was ready, which OnUrlChanged ignored at that
		// time.
		if (webBrowserHost.IsBrowserInitialized && Url != null)
		{
			webBrowserHost.Load(Url.ToString());
		}
	}

	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		// Zoom reset, zoom in and zoom out require Ctrl alone as the modifier, and zoom in and out
		// respect the max and min limits; Ctrl+P opens the print dialog.
		if (Keyboard.Modifiers == ModifierKeys.Control && Keyboard.IsKeyDown(Key.NumPad0))
		{
			webBrowserHost.ZoomResetCommand.Execute(null);
		}
		if (Keyboard.Modifiers == ModifierKeys.Control && Keyboard.IsKeyDown(Key.Add) && webBrowserHost.ZoomLevel <= (double)maxZoomLevel)
		{
			webBrowserHost.ZoomInCommand.Execute(null);
		}
		if (Keyboard.Modifiers == ModifierKeys.Control && Keyboard.IsKeyDown(Key.Subtract) && webBrowserHost.ZoomLevel >= (double)minZoomLevel)
		{
			webBrowserHost.ZoomOutCommand.Execute(null);
		}
		if (Keyboard.Modifiers == ModifierKeys.Control && Keyboard.IsKeyDown(Key.P))
		{
			ShowPrintDialog();
		}
	}

	private void OnMouseWheel(object sender, MouseWheelEventArgs e)
	{
		// With Ctrl held, a positive wheel delta zooms in and a negative one zooms out; a zero
		// delta does nothing.
		if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
		{
			if (e.Delta > 0 && webBrowserHost.ZoomLevel <= (double)maxZoomLevel)
			{
				webBrowserHost.ZoomInCommand.Execute(null);
			}
			else if (e.Delta < 0 && webBrowserHost.ZoomLevel >= (double)minZoomLevel)
			{
				webBrowserHost.ZoomOutCommand.Execute(null);
			}
		}
		// The event is marked handled whether or not a zoom step ran, so it stops routing to
		// parent elements.
		e.Handled = true;
	}

	public void Navigate(string source)
	{
		// When CombinedReportHeader.html exists next to the source, that file is shown while
		// ReportUrl keeps the plain source; otherwise both properties hold the source.
		string combinedWithHeaderUrl = Path.Combine(Path.GetDirectoryName(source), "CombinedReportHeader.html");
		if (File.Exists(combinedWithHeaderUrl))
		{
			ReportWithHeaderUrl = combinedWithHeaderUrl;
			ReportUrl = source;
		}
		else
		{
			ReportWithHeaderUrl = source;
			ReportUrl = source;
		}
		// Assigning Url fires OnUrlChanged, which either loads the page now or leaves it for the
		// initialized handler.
		Url = new Uri(ReportWithHeaderUrl);
	}

	public void NavigateToString(string source)
	{
		void WriteAndLoad()
		{
			// The target path comes from GetFileName, so it falls in this instance's temp folder
			// only while the browser has no file address; otherwise it is derived from that
			// address.
			string filePath = GetFileName(Guid.NewGuid().ToString() + ".html");
			File.WriteAllText(filePath, source);
			webBrowserHost.Load(filePath);
		}

		// The content is written at once when the browser is already initialized; otherwise it is
		// written once the browser reports it is initialized.
		if (webBrowserHost.IsBrowserInitialized)
		{
			WriteAndLoad();
			return;
		}
		// This handler is never detached, so every later change to the initialized state that ends
		// initialized writes and loads the content again.
		webBrowserHost.IsBrowserInitializedChanged += delegate
		{
			if (webBrowserHost.IsBrowserInitialized)
			{
				WriteAndLoad();
			}
		};
	}

	public void LoadHtml(string source)
	{
		webBrowserHost.LoadHtml(source, true);
	}

	/// <summary>
	/// Blocks the caller until the script finishes or the timeout passes. It returns null when the
	/// browser is not ready, is disposed, or the task faulted; it returns the error message when
	/// the script fails, and the string "null" when it succeeds with no value.
	/// </summary>
	public object EvaluateScript(string script, TimeSpan timeout)
	{
		object result = null;
		if (webBrowserHost.IsBrowserInitialized && !webBrowserHost.IsDisposed)
		{
			webBrowserHost.EvaluateScriptAsync(script, timeout).ContinueWith(delegate(Task<JavascriptResponse> t)
			{
				if (!t.IsFaulted)
				{
					JavascriptResponse resultOnNonUiThread = t.GetResultOnNonUiThread();
					result = ((!resultOnNonUiThread.Success) ? resultOnNonUiThread.Message : (resultOnNonUiThread.Result ?? "null"));
				}
			}, TaskScheduler.Default).WaitOnNonUiThread();
		}
		return result;
	}

	public void EvaluateScriptAsync(string script, Action<bool, string> action)
	{
		// The action receives the success flag and the result as a string; it is not called at all
		// when the task faults.
		webBrowserHost.GetMainFrame().EvaluateScriptAsync(script, null).ContinueWith(delegate(Task<JavascriptResponse> t)
		{
			if (!t.IsFaulted)
			{
				bool success = t.GetResultOnNonUiThread().Success;
				string arg = t.GetResultOnNonUiThread().Result?.ToString();
				action(success, arg);
			}
		});
	}

	public void ShowSaveAsDialog(string subApp)
	{
	}

	public void SaveAsWord()
	{
		SaveAsWordTo(null);
	}

	public void SaveAsWordTo(string cmdPath)
	{
		ideaLogger.LogDebug("SaveAsWordTo: start");
		if (webBrowserHost.IsDisposed)
		{
			ideaLogger.LogDebug("webBrowserHost IsDisposed, bye");
			return;
		}
		// The wait cursor is set on the application dispatcher, so this works even when called
		// from another thread.
		Application.Current.Dispatcher.Invoke((Func<Cursor>)delegate
		{
			Cursor result = Cursors.Wait;
			Mouse.OverrideCursor = result;
			return result;
		});
		// The offscreen browser is created once and then reused; later calls re-bind the callback
		// object and reload it with the non-header report.
		wordExportPath = cmdPath;
		// The first call loads UrlForExport, falling back to Url; later calls load the visible
		// browser's address with the header page swapped for CombinedReport.html.
		if (browser == null)
		{
			ideaLogger.LogDebug("ChromiumWebBrowser is null, creating new...");
			Uri addressToLoad = UrlForExport ?? Url;
			browser = new ChromiumWebBrowser(addressToLoad.ToString());
			// callbackObj is registered lazily, when page script first references it, with
			// camel-case member names; it receives the offscreen browser and the current export
			// path.
			browser.JavascriptObjectRepository.ResolveObject += delegate(object sender, JavascriptBindingEventArgs e)
			{
				IJavascriptObjectRepository objectRepository = e.ObjectRepository;
				if (e.ObjectName == "callbackObj")
				{
					BindingOptions options = null;
					options = BindingOptions.DefaultBinder;
					objectRepository.NameConverter = null;
					objectRepository.NameConverter = new CamelCaseJavascriptNameConverter();
					objectRepository.Register("callbackObj", new CallbackObjectForJs(browser, wordExportPath), options);
				}
			};
			// formulaToImg runs after every main-frame load, so each reload for a new export runs
			// it again.
			browser.FrameLoadEnd += delegate(object sender, FrameLoadEndEventArgs args)
			{
				if (args.Frame.IsMain)
				{
					args.Frame.ExecuteJavaScriptAsync("formulaToImg(false);", "about:blank");
				}
			};
			// Creates the offscreen browser at 800 by 600; nothing loads before this call.
			browser.CreateBrowser(null, new Size(800.0, 600.0));
		}
		else
		{
			ideaLogger.LogDebug("ChromiumWebBrowser.Load start");
			// Unregistering forces the next resolve to register a fresh CallbackObjectForJs that
			// carries the new wordExportPath.
			browser.JavascriptObjectRepository.UnRegister("callbackObj");
			browser.Load(webBrowserHost.Address.Replace("CombinedReportHeader.html", "CombinedReport.html"));
			ideaLogger.LogDebug("ChromiumWebBrowser.Load end");
		}
		ideaLogger.LogDebug("SaveAsWordTo: end");
	}

	public void SaveAsPfd()
	{
		ideaLogger.LogDebug("SaveAsPfd: start");
		if (webBrowserHost.IsDisposed)
		{
			ideaLogger.LogDebug("SaveAsPfd: control is disposed");
			return;
		}
		SaveFileDialog saveFileDialog = new SaveFileDialog
		{
			Filter = "Document PDF(*.pdf)|*.pdf|All(*.*)|*"
		};
		// The dialog is shown again after a locked file is chosen; cancelling ends the loop
		// without exporting.
		while (saveFileDialog.ShowDialog().GetValueOrDefault())
		{
			if (File.Exists(saveFileDialog.FileName) && FileTool.IsFileLocked(new FileInfo(saveFileDialog.FileName)))
			{
				MessageBox.Show(PrideZa.WebBrowser.Properties.Resources.FileBussy);
				continue;
			}
			ideaLogger.LogDebug("SaveAsPfd: calling PrintToPdf");
			PdfPrintSettings settings = GetPdfPrintSettings();
			PrintToPdfCallback printCallback = new PrintToPdfCallback(saveFileDialog.FileName);
			printCallback.PrintToPdfFinished += Callback_PrintToPdfFinishedAsync;
			// Export is asynchronous; opening and post-processing the PDF happen in
			// Callback_PrintToPdfFinishedAsync.
			webBrowserHost.GetBrowser().GetHost().PrintToPdf(saveFileDialog.FileName, settings, printCallback);
			return;
		}
	}

	public void ShowPrintPreviewDialog()
	{
		ShowPrintPreviewDialog(fromChangeAction: false);
	}

	private void ShowPrintPreviewDialog(bool fromChangeAction = false)
	{
		if (webBrowserHost.IsDisposed)
		{
			return;
		}
		// When called before initialization, the call is retried once from the initialized event;
		// if the browser is still not ready on that retry, only an error is logged.
		if (!webBrowserHost.IsBrowserInitialized)
		{
			if (fromChangeAction)
			{
				ideaLogger.LogError("Cefsharp show print preview dialog before inicialization - even in changed action");
				return;
			}
			ideaLogger.LogDebug("Cefsharp show print preview dialog before inicialization - created initialized changed action");
			webBrowserHost.IsBrowserInitializedChanged += ShowPrintPreviewDialogAfterInicialize;
			return;
		}
		SetHeaderFooter();
		string fileName = GetFileName("preview.pdf");
		// In the temp-folder case GetFileName has already deleted any old file, so an existing
		// file is reused only when it sits next to the report file.
		if (File.Exists(fileName))
		{
			ideaLogger.LogDebug("File {fileName} already exists", fileName);
			ShowPrintPreviewDialogInternal(fileName);
			return;
		}
		PdfPrintSettings settings = GetPdfPrintSettings();
		PrintPreviewCallback printCallback = new PrintPreviewCallback(fileName);
		printCallback.PrintFinished += Callback_PrintFinished;
		ideaLogger.LogDebug("Print html content to the pdf file {fileName}", fileName);
		// The preview window opens later, from Callback_PrintFinished, once CEF has written the
		// file.
		webBrowserHost?.GetBrowser()?.GetHost()?.PrintToPdf(fileName, settings, printCallback);
	}

	private static void ShowPrintPreviewDialogInternal(string fileName)
	{
		using PrintPreview printPreview = new PrintPreview(fileName)
		{
			Owner = Application.Current.MainWindow
		};
		ideaLogger.LogDebug("Show print preview dialog with file {fileName}", fileName);
		printPreview.ShowDialog();
	}

	private void ShowPrintPreviewDialogAfterInicialize(object sender, DependencyPropertyChangedEventArgs e)
	{
		ideaLogger.LogDebug("Cefsharp show print preview dialog before inicialization - browser initialized changed");
		ShowPrintPreviewDialog(fromChangeAction: true);
	}

	private static PdfPrintSettings GetPdfPrintSettings()
	{
		double MillimetersToInches(double millimeter)
		{
			// There are 25.4 millimetres per inch; for example the 210 mm A4 width becomes about
			// 8.27 inches and the 20 mm left margin about 0.79 inches.
			return millimeter / 25.4;
		}
		return new PdfPrintSettings
		{
			PaperWidth = MillimetersToInches(210.0),
			PaperHeight = MillimetersToInches(297.0),
			MarginType = CefPdfPrintMarginType.Custom,
			MarginLeft = MillimetersToInches(20.0),
			MarginTop = MillimetersToInches(30.0),
			MarginRight = MillimetersToInches(10.0),
			MarginBottom = MillimetersToInches(25.0),
			PrintBackground = true
		};
	}

	private void SetHeaderFooter()
	{
		// Registry.GetValue returns null for a missing key or value, and in that case
		// RestoreHeaderFooter leaves that setting untouched. Each call overwrites the saved
		// values, so a restore writes back what the latest call read.
		headerTemp = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "header", null);
		footerTemp = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "footer", null);
		printBackgroundTemp = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "Print_Background", null);
		Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "header", string.Empty, RegistryValueKind.String);
		string.IsNullOrWhiteSpace(LicenceName);
		Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "footer", "&b&d &T&b&p/&P", RegistryValueKind.String);
		Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "Print_Background", "true", RegistryValueKind.String);
	}

	/// <summary>
	/// Writes back only values that were saved, then clears them, so a second call without a new
	/// SetHeaderFooter does nothing.
	/// </summary>
	public void RestoreHeaderFooter()
	{
		if (headerTemp != null)
		{
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "header", headerTemp.ToString(), RegistryValueKind.String);
			headerTemp = null;
		}
		if (footerTemp != null)
		{
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "footer", footerTemp.ToString(), RegistryValueKind.String);
			footerTemp = null;
		}
		if (printBackgroundTemp != null)
		{
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "Print_Background", printBackgroundTemp.ToString(), RegistryValueKind.String);
			printBackgroundTemp = null;
		}
	}

	public void ShowPrintDialog()
	{
		SetHeaderFooter();
		// The registry settings stay changed after printing until RestoreHeaderFooter is called.
		webBrowserHost.Print();
	}

	private string GetTempDir()
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN", myInstanceID.ToString());
	}

	private string GetFileName(string tempFileName = "print.pdf")
	{
		// A missing address is treated as "/", which sends the file to the temp folder; for a file
		// address the local path is kept and only its extension changes, so C:\r\report.html
		// becomes C:\r\report.pdf and tempFileName is not used.
		string result = ((webBrowserHost.Address == null) ? "/" : new Uri(webBrowserHost.Address)?.LocalPath);
		if (result == "/" || result.StartsWith("text/html;base64"))
		{
			result = Path.Combine(GetTempDir(), tempFileName);
			string directoryName = Path.GetDirectoryName(result);
			if (!Directory.Exists(directoryName))
			{
				Directory.CreateDirectory(directoryName);
			}
			// Deleting any old file here ensures later existence checks only see newly written
			// output.
			if (File.Exists(result))
			{
				File.Delete(result);
			}
		}
		else
		{
			result = Path.ChangeExtension(result, "pdf");
		}
		return result;
	}

	private static void OnUrlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		HtmlControl htmlControl = d as HtmlControl;
		// Before initialization the change is only stored;
		// WebBrowserHost_IsBrowserInitializedChanged loads it later.
		if (htmlControl.webBrowserHost?.IsBrowserInitialized ?? false)
		{
			if (e.NewValue is Uri uri)
			{
				// A file URI whose file is missing is logged and not loaded, leaving the current
				// page in place.
				if (uri.IsFile && !File.Exists(uri.LocalPath))
				{
					ideaLogger.LogError(string.Format("File not exist {0}", uri.ToString()));
					return;
				}
				ideaLogger.LogInformation(string.Format("Cef url change {0}", uri.ToString()));
				htmlControl.webBrowserHost.Load(uri.ToString());
			}
		}
	}

	private void TryDeleteCache(string cache)
	{
		try
		{
			// The cache is deleted only when no process named CefSharp.BrowserSubprocess is
			// running, so a cache held by a running subprocess is left alone; failures are logged
			// and ignored.
			Process[] processesByName = Process.GetProcessesByName("CefSharp.BrowserSubprocess");
			if (!processesByName.Any() && Directory.Exists(cache))
			{
				Directory.Delete(cache, recursive: true);
			}
		}
		catch (System.Exception)
		{
			ideaLogger.LogDebug("TryDeleteCache failed");
		}
	}

	private static string GetCacheFolderPath()
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine("SYNELIN", "CefSharpCache"));
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Any exception while disposing the browser or deleting the temp folder is swallowed, and the
	/// instance is still marked disposed, so a second call does nothing.
	/// </summary>
	private void Dispose(bool disposing)
	{
		if (!disposed)
		{
			if (disposing)
			{
				try
				{
					webBrowserHost.Dispose();
					if (Directory.Exists(GetTempDir()))
					{
						Directory.Delete(GetTempDir(), recursive: true);
					}
				}
				catch (System.Exception)
				{
				}
			}
			disposed = true;
		}
	}

	private void Callback_PrintFinished(object sender, EventArgs e)
	{
		// Work is posted to the application dispatcher because the preview is a WPF window that
		// must be created on the UI thread.
		BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, "PrintFinished", delegate
		{
			if (sender is PrintPreviewCallback)
			{
				string filePath = (sender as PrintPreviewCallback).FilePath;
				if (File.Exists(filePath) || filePath.StartsWith("text/html;base64"))
				{
					ShowPrintPreviewDialogInternal(filePath);
				}
			}
			else
			{
				ideaLogger.LogError("Cef Callback_PrintFinished sender is not PrintPreviewCallback");
			}
		}, DispatcherPriority.Normal);
	}

	/// <summary>
	/// async void, so every exception must be caught here; the Win32Exception branch covers
	/// Process.Start failing to find a program that opens the PDF.
	/// </summary>
	private async void Callback_PrintToPdfFinishedAsync(object sender, EventArgs e)
	{
		string filePath = (sender as PrintToPdfCallback)?.FilePath;
		try
		{
			if (File.Exists(filePath))
			{
				if (FileTool.IsFileLocked(new FileInfo(filePath)))
				{
					MessageBox.Show(PrideZa.WebBrowser.Properties.Resources.FileUseAnotherProject);
					return;
				}
				// The PDF is post-processed in place before it is opened, so the opened file
				// already has its title cleared, page numbers added and encryption applied.
				ModifyPdf(filePath);
				Process.Start(new ProcessStartInfo
				{
					FileName = filePath,
					UseShellExecute = true
				});
			}
			else
			{
				MessageBox.Show(PrideZa.WebBrowser.Properties.Resources.ExportPDFFailed);
			}
		}
		catch (Win32Exception ex)
		{
			Console.WriteLine(ex.ToString());
			await errorHandler.HandleErrorAsync(ideaLogger, (System.Exception)ex, PrideZa.WebBrowser.Properties.Resources.PDFReaderNotInstalled, null, new ErrorHandlingParameters
			{
				DialogMessage = PrideZa.WebBrowser.Properties.Resources.PDFReaderNotInstalled
			});
		}
		catch (System.Exception exc)
		{
			await errorHandler.HandleErrorAsync(ideaLogger, exc, "Callback_PrintToPdfFinishedAsync Failed ");
		}
	}

	public static void ModifyPdf(string filePath)
	{
		new PdfSharpPostProcessor().Process(filePath, new PdfPostProcessOptions
		{
			ClearTitle = true,
			AddPageNumbers = true,
			Encryption = GetEncryptionOptions()
		});
	}

	private static PdfEncryptionOptions GetEncryptionOptions()
	{
		// Encryption is applied when either of the two flags converts to true; when both are
		// missing or false, null is returned, meaning no encryption.
		DE.Instance.Data.TryGetValue(874, out var value);
		DE.Instance.Data.TryGetValue(875, out var value2);
		bool flag = value2 != null && Convert.ToBoolean(value2);
		bool num = value != null && Convert.ToBoolean(value);
		if (!flag && !num)
		{
			return null;
		}
		// Either flag gives the same result: every listed permission is denied.
		return new PdfEncryptionOptions
		{
			AllowExtractContent = false,
			AllowAccessibilityExtractContent = false,
			AllowModifyAnnotations = false,
			AllowModifyDocument = false,
			AllowFormsFill = false,
			AllowFullQualityPrint = false
		};
	}
}
