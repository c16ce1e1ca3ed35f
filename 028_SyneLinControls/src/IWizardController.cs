using System;
using System.Windows.Controls;

namespace SyneLin.Controls
{
	/// <summary>
	/// delegate for page change notification
	/// </summary>
	public delegate void OnChangePage(string actualPage);

	/// <summary>
	/// interface for WizardController
	/// </summary>
	public interface IWizardController
	{
		/// <summary>
		/// gets the title of the application context
		/// </summary>
		string Title { get; }

		/// <summary>
		/// generates next page, the current is actualId
		/// </summary>
		/// <param name="actualId"></param>
		void NextPage(string actualId, Action<IWizardPage> callback);

		/// <summary>
		/// generates page where is back from actualId
		/// </summary>
		/// <param name="actualId"></param>
		void BackPage(string actualId, Action<IWizardPage> callback);

		/// <summary>
		/// actionn when is wizard finished
		/// </summary>
		/// <returns>true if correct save</returns>
		bool Finish();

		/// <summary>
		/// curent page
		/// </summary>
		IWizardPage ActPage { get; }
	}
}
