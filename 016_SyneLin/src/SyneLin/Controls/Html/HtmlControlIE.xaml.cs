/*
 * Hosts a WinForms WebBrowser inside a WPF user control and gives it report navigation, scripting,
 * printing and save-as. Every page change goes through the Url dependency property, whose change
 * callback forwards the new address to the hosted browser. Navigate shows a combined header page
 * when one sits beside the report, and keeps the plain report path so save-as can switch to it for
 * a moment. Printing and preview first save and then overwrite the current user's page-setup
 * registry values. RestoreHeaderFooter writes them back and is not called from within this class.
 */
using GALVENO.Common;
using PrideZa.ReportTools;
using PrideZa.WebBrowser;
using PrideZa.WebBrowser.Html;
using Microsoft.Win32;
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Html
{
	public partial class HtmlControlIE : UserControl, IDisposable, IHtmlControl
	{
		/// <summary>
		/// Equals reportWithHeaderUrl when no combined header page exists, and ShowSaveAsDialog
		/// tests that equality to decide whether to switch pages.
		/// </summary>
		private string reportUrl;

		private string reportWithHeaderUrl;

		private Guid myInstanceID = Guid.NewGuid();

		private const string pageSetupRegistry = "HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup";

		private const string headerNameRegistry = "header";

		private const string footerNameRegistry = "footer";

		private const string printBackgroundNameRegistry = "Print_Background";

		/// <summary>
		/// Registry values saved by SetHeaderFooter; null means there is nothing to restore.
		/// </summary>
		private object headerTemp;

		private object footerTemp;

		private object printBackgroundTemp;

		public System.Windows.Forms.WebBrowser myWebBrowser;

		public string ReportUrl
		{
			get
			{
				return reportUrl;
			}
			set
			{
				reportUrl = value;
			}
		}

		public string ReportWithHeaderUrl
		{
			get
			{
				return reportWithHeaderUrl;
			}
			set
			{
				reportWithHeaderUrl = value;
			}
		}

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

		/// <summary>
		/// Setting this is what actually loads a page, through OnUrlChanged.
		/// </summary>
		public static readonly DependencyProperty UrlProperty = DependencyProperty.Register("Url", typeof(Uri), typeof(HtmlControlIE),
			new PropertyMetadata(null, OnUrlChanged));

		private string LicenceName
		{
			get
			{
				string name = string.Empty;
				object value;
				DE.Instance.Data.TryGetValue(871, out value);
				if (value != null)
				{
					name = value.ToString();
				}
				return name;
			}
		}

		public HtmlControlIE()
		{
			InitializeComponent();
			// The browser is built in code and placed in the webBrowserHost declared in XAML.
			myWebBrowser = new System.Windows.Forms.WebBrowser();
			myWebBrowser.ScriptErrorsSuppressed = true;
			webBrowserHost.Child = myWebBrowser;
		}

		public object EvaluateScript(string script, TimeSpan timeout)
		{
			return myWebBrowser.Document.InvokeScript(script);
		}

		public void EvaluateScriptAsync(string script, Action<bool, string> action)
		{
			myWebBrowser.Document.InvokeScript(script);
		}

		private static void OnUrlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			HtmlControlIE browser = d as HtmlControlIE;
			// Dispose sets myWebBrowser to null, so a later Url change is ignored instead of
			// throwing.
			if (browser.myWebBrowser != null)
			{
				browser.myWebBrowser.Url = e.NewValue as Uri;
			}
		}

		public void Navigate(string source)
		{
			// Example: for C:\r\a.html it looks for C:\r\CombinedReportHeader.html; if found, that
			// page is shown and ReportUrl keeps a.html.
			string directoryName = Path.GetDirectoryName(source);
			string path = Path.Combine(directoryName, "CombinedReportHeader.html");
			if (File.Exists(path))
			{
				ReportWithHeaderUrl = path;
				ReportUrl = source;
			}
			else
			{
				ReportWithHeaderUrl = source;
				ReportUrl = source;
			}
			// new Uri throws on a relative path, so source must be absolute.
			Url = new Uri(ReportWithHeaderUrl);
		}

		public void NavigateToString(string source)
		{
			// Before any document exists, DocumentText loads the markup; after that, OpenNew with
			// replaceInHistory true rewrites the page without adding a history entry.
			if (myWebBrowser.Document == null)
			{
				myWebBrowser.DocumentText = source;
				return;
			}
			myWebBrowser.Document.OpenNew(replaceInHistory: true);
			myWebBrowser.Document.Write(source);
		}

		public void NavigateToString(string source, string address = null)
		{
			if (myWebBrowser.Document == null)
			{
				myWebBrowser.DocumentText = source;
				return;
			}
			myWebBrowser.Document.OpenNew(replaceInHistory: true);
			myWebBrowser.Document.Write(source);
		}

		public void ShowPrintDialog()
		{
			SetHeaderFooter();
			myWebBrowser.ShowPrintDialog();
		}

		public void ShowSaveAsDialog(string subApp)
		{
			// Switches to the report without the header and pumps the message loop until loading
			// completes, so this call blocks until then.
			if (ReportWithHeaderUrl != ReportUrl)
			{
				Url = new Uri(ReportUrl);
				while (myWebBrowser.ReadyState != System.Windows.Forms.WebBrowserReadyState.Complete)
				{
					System.Windows.Forms.Application.DoEvents();
				}
			}
            // Except for sub-apps "beam" and "base", the local file behind the current Url is
            // passed to ProtocolHelpers.RemoveMarks before saving.
            if (subApp != "beam" && subApp != "base")
            {
                ProtocolHelpers.RemoveMarks(Url.LocalPath);
            }
			myWebBrowser.ShowSaveAsDialog();
			// Puts the combined header view back after the dialog closes.
			if (ReportWithHeaderUrl != ReportUrl)
			{
				Url = new Uri(ReportWithHeaderUrl);
			}
		}

		public void ShowPrintPreviewDialog()
		{
			SetHeaderFooter();
			myWebBrowser.ShowPrintPreviewDialog();
		}

		private void SetHeaderFooter()
		{
			// Calling this again before RestoreHeaderFooter replaces the saved values with the
			// ones written here.
			headerTemp = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "header", null);
			footerTemp = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "footer", null);
			printBackgroundTemp = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "Print_Background", null);
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "header", string.Empty, RegistryValueKind.String);
			string value = "&b&d &T&b&p/&P";
			// When a licence name is set, it is placed before the footer codes.
			if (!string.IsNullOrWhiteSpace(LicenceName))
			{
				value = $"Licence:{LicenceName} &b&d &T&b&p/&P";
			}
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "footer", value, RegistryValueKind.String);
			Registry.SetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\PageSetup", "Print_Background", "true", RegistryValueKind.String);
		}

		public void DisableContextMenu()
		{
			myWebBrowser.IsWebBrowserContextMenuEnabled = false;
		}

		public void EnableContextMenu()
		{
			myWebBrowser.IsWebBrowserContextMenuEnabled = true;
		}

		public void RestoreHeaderFooter()
		{
			// Only captured values are written back, and each is then cleared, so a second call
			// does nothing.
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

		private bool disposed;

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Repeat calls return at once.
			if (disposed)
			{
				return;
			}
			if (disposing)
			{
				myWebBrowser.Navigate("about:blank");
				// Reads WindowsFormsHost's non-public HostContainerInternal through reflection and
				// disposes it when it is disposable, before the child, host and browser are
				// disposed.
				object value = typeof(System.Windows.Forms.Integration.WindowsFormsHost).GetProperty("HostContainerInternal", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty).GetValue(webBrowserHost, null);
				if (value is IDisposable)
				{
					((IDisposable)value).Dispose();
				}
				webBrowserHost.Child.Dispose();
				webBrowserHost.Dispose();
				webBrowserHost.Child = null;
				myWebBrowser.Dispose();
				myWebBrowser = null;
			}
			disposed = true;
		}
	}
}
