using System.Windows;

namespace SyneLin.Controls
{
	/// <summary>
	/// Description for controls in page
	/// </summary>
	public interface IWizardPageLayout
	{
		/// <summary>
		/// layout of main window
		/// </summary>
		/// <param name="actualId"></param>
		/// <param name="win"></param>
		/// <returns></returns>
		Style GetMainWindowStyle(Window win, string actualId);

		/// <summary>
		/// Get text of window footer
		/// </summary>
		string FinishButton { get; }

		/// <summary>
		/// info about page is pre-finish button
		/// </summary>
		/// <param name="actualPage"></param>
		/// <returns></returns>
		bool IsFinish(string actualPage);

		/// <summary>
		/// Visibility of wizard footer bar visibilit
		/// </summary>
		bool VisibilityBottomLine(string actualPage);

		/// <summary>
		/// Visibility of wizard footer panel
		/// </summary>
		/// <param name="actualPage"></param>
		/// <returns></returns>
		bool VisibilityBottomPart(string actualPage);

		/// <summary>
		/// Text of cancel button of wizard page
		/// </summary>
		string TextCancel(string actualPage);

		/// <summary>
		/// Get text of message under sub title text
		/// </summary>
		/// <param name="sub">number of label</param>
		string GetSubTitle(int sub, string actualPage);

		/// <summary>
		/// info about page is cancel button
		/// </summary>
		/// <param name="actualPage"></param>
		/// <returns></returns>
		bool IsCancel(string actualPage);

		/// <summary>
		/// Whether the Next button shows on the page with this Id.
		/// </summary>
		bool IsNextButtonVisible(string actualPage);

		/// <summary>
		/// Whether the Previous button shows on the page with this Id, alongside the page's own
		/// CanGoToPreviousPage.
		/// </summary>
		bool IsPreviousButtonVisible(string actualPage);

		string Extension { get; set; }

		string IdeaFile { get; set; }

		string NameIdeaFile { get; set; }
	}
}
