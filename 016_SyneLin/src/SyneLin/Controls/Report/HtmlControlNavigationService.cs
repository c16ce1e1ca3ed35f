/*
 * Scrolls a CefSharp-based HtmlControl to a paragraph by calling the page's scrollToName script
 * with its ID.
 */
using CefSharp;
using PrideZa.WebBrowser.Html;
using System;

namespace SyneLin.Controls.Report
{
	public class HtmlControlNavigationService : IReportNavigationService
	{
		public HtmlControl ReportControl { get; set; }

		public void Navigate(string paragraphID)
		{
			JumpToRequestedAnchor(paragraphID);
		}

		void JumpToRequestedAnchor(string paragraphID)
		{
			// Backslashes are escaped before quotes so the ID stays inside the JavaScript literal,
			// e.g. a'b becomes a\'b; a null ID gives scrollToName('').
			string escapedID = paragraphID?.Replace("\\", "\\\\").Replace("'", "\\'");
			string script = String.Format("scrollToName('" + escapedID + "')");

			// The script is not awaited, and with no control or host nothing happens.
			if (ReportControl != null && ReportControl.webBrowserHost != null)
				ReportControl.webBrowserHost?.GetMainFrame().EvaluateScriptAsync(script);

		}
	}
}
