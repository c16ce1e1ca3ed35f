using System;
using System.Windows.Controls;

namespace SyneLin.Controls
{
	/// <summary>
	/// status page
	/// </summary>
	public enum WizardPageStatus
	{
		/// <summary>
		/// First page 
		/// </summary>
		First,
		/// <summary>
		/// Middle page
		/// </summary>
		Middle,
		/// <summary>
		/// Last page insight wizzard
		/// </summary>
		Last
	}

	/// <summary>
	/// interface for pages
	/// </summary>
	public interface IWizardPage
	{
		/// <summary>
		/// Id is an identificator of component
		/// </summary>
		string Id { get; }

		/// <summary>
		/// control for the page
		/// </summary>
		UserControl Control { get; }

		/// <summary>
		/// status stay in page
		/// </summary>
		WizardPageStatus PageStatus { get; }

		/// <summary>
		/// data in page completed
		/// </summary>
		bool IsDataComplet { get; }

		/// <summary>
		/// fired the action with context for wizard window
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		void ChangePage(string from, string to);

		/// <summary>
		/// Event before open next page
		/// </summary>
		/// <returns>true if is alloed close the page</returns>
		bool CanLeavePage();

		/// <summary>
		/// is allowed open previous page
		/// </summary>
		bool CanGoToPreviousPage { get; }

		/// <summary>
		/// before change option with some engine action as refresh
		/// </summary>
		Action OnWizardButtonRefresh { set; }

		/// <summary>
		/// single usage in wizard window
		/// </summary>
		IWizardPageLayout PageLayout { get; set; }
	}
}
