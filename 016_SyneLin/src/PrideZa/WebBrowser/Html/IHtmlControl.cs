using System;

namespace PrideZa.WebBrowser.Html
{
	/// <summary>
	/// The report browser control (HtmlControl over Chromium, HtmlControlIE over the WinForms
	/// browser): what the report viewers call on either.
	/// </summary>
	public interface IHtmlControl
	{
		Uri Url { get; set; }

		void Navigate(string source);

		void NavigateToString(string source);

		void ShowPrintDialog();

		void ShowPrintPreviewDialog();

		void ShowSaveAsDialog(string subApp);

		void RestoreHeaderFooter();
	}
}
