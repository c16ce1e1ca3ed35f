using System.Collections.Generic;

namespace GALVENO.ServiceTypes
{
	/// <summary>
	/// What the tendon designer protocol prints: explanations, non-conformities, the pictures and
	/// tables chosen, and the picture size.
	/// </summary>
	public interface IProtocolSettingsItem
	{
		bool? ResultExplanation { get; set; }

		bool? ResultNonconformity { get; set; }

		/// <summary>
		/// True when at least one picture is chosen.
		/// </summary>
		bool ResultPictures { get; }

		int PictureHeight { get; set; }

		int PictureWidth { get; set; }

		IList<IProtocolSettingsItemPicture> PictureList { get; set; }

		IList<IProtocolSettingsItemTable> TableList { get; set; }

		/// <summary>
		/// True when at least one table is chosen.
		/// </summary>
		bool ResultTables { get; }

		/// <summary>
		/// Adds a picture; type is the presenter kind of the scene to print.
		/// </summary>
		void AddPicture(string name, object type, bool print = true);

		/// <summary>
		/// Adds a table; type is the table kind to print.
		/// </summary>
		void AddTable(string name, object type, bool print);
	}
}
