using System.Collections.Generic;
using System.Xml.Serialization;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;

namespace SyneLin.OpenModel
{
	/// <summary>
	/// What a link is asked to hand over from its program.
	/// </summary>
	public enum RequestedItemsType
	{
		Connections,
		Connection,
		SingleConnection,
		Substructure,
		WholeModel,
		Members,
		StructuralMember,
		Nodes,
		CrossSections,
	}

	/// <summary>
	/// Kind of an item a link selected in its program.
	/// </summary>
	public enum BIMItemType
	{
		Node,
		Member,
		Member1D,
		IdeaMember1D,
		AlnoRixPoint,
		ConnectionPoint,
		Connection,
		BIMItemsGroup,
	}

	/// <summary>
	/// An item selected in the program of a link.
	/// </summary>
	[XmlInclude(typeof(BIMItemsGroup))]
	public class BIMItemId
	{
		public int Id { get; set; }

		public BIMItemType Type { get; set; }
	}

	/// <summary>
	/// Items selected together (e.g. the members of one connection).
	/// </summary>
	public class BIMItemsGroup : BIMItemId
	{
		public List<BIMItemId> Items { get; set; } = new List<BIMItemId>();

		/// <summary>
		/// What the group is to be imported as (a connection, a structural member ...; 125's Robot
		/// link imports each group as this).
		/// </summary>
		public RequestedItemsType RequestedType { get; set; }
	}

	/// <summary>
	/// What a link hands over for one selection: the model, its results, the messages raised and the items selected.
	/// </summary>
	public class ModelBIM
	{
		public OpenModel Model { get; set; }

		public OpenModelResult Results { get; set; }

		public OpenMessages Messages { get; set; }

		public List<BIMItemId> Items { get; set; }

		public RequestedItemsType RequestedItems { get; set; }

		/// <summary>
		/// Path of the project of the link's program.
		/// </summary>
		public string Project { get; set; }
	}
}
