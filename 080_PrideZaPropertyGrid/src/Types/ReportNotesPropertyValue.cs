/*
 * Mutable holder for a notes string that starts out empty.
 */
namespace PrideZa.PropertyGrid.Types
{
	public class ReportNotesPropertyValue
	{
		private string reportNotes = string.Empty;

		public string ReportNotes { get => this.reportNotes; set => this.reportNotes = value; }
	}

}
