using GALVENO.Common;

namespace GALVENO.UI.Common.HtmlProtocol
{
	/// <summary>
	/// Class represents a table in a protocol.
	/// </summary>
	public abstract class HtmlTable
	{
		/// <summary>
		/// Resource dictionary
		/// </summary>
		protected System.Windows.ResourceDictionary resources;

		/// <summary>
		/// Returns a table
		/// </summary>
		public abstract SimpleTable Table();

		/// <summary>
		/// The dictionary is stored as given, with no null check, for derived tables to use.
		/// </summary>
		public HtmlTable(System.Windows.ResourceDictionary resources)
		{
			this.resources = resources;
		}
	}
}
