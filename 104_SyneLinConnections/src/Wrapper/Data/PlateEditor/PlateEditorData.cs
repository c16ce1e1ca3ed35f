using System.Collections.Generic;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Data.PlateEditor
{
	/// <summary>
	/// The editing of one plate of an item (the plate of the given kind): its list of operations
	/// (edge offsets, node modifications, notches, holes ...) applied to the plate's outline.
	/// </summary>
	public class PlateEditorData
	{
		/// <summary>
		/// The kind of the plate the editing applies to
		/// </summary>
		public ConnectionPartType Type { get; set; }

		/// <summary>
		/// The operations, in the order they are applied
		/// </summary>
		public List<object> Offsets { get; set; }
	}
}
