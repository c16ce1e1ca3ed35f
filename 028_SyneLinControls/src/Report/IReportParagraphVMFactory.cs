using SyneLin.WsBasicTypes.Report;
using System.ComponentModel.DataAnnotations;

namespace SyneLin.Controls.Report
{
	/// <summary>
	/// view model for report paragraph variant
	/// </summary>
	public interface IReportParagraphVMFactory
	{
		/// <summary>
		/// Creates view model for report paragraph
		/// </summary>
		/// <param name="paragraph">The paragraph</param>
		/// <param name="reportSetup">The ReportSetUp</param>
		/// <returns>The view model to be used as DataContext for DataTemplateSelector </returns>
		ReportParagraphVM CreateReportParagraphVM(ReportParagraph paragraph, object reportSetup);

		/// <summary>
		/// Retrieves the ID of the attribute of the paragraph.
		/// </summary>
		/// <param name="paragraph">The paragraph</param>
		/// <returns>The ID of the paragraph</returns>
		string RetrieveParagraphID(object paragraph);
	}
}
