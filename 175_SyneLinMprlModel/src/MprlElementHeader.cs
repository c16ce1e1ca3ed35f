using System;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// What a table lists for one of its items: enough to show and find the item without loading
	/// it. The storage gives the item itself for a header (IStorage.GetElement).
	/// </summary>
	public interface IMprlElementHeader
	{
		/// <summary>Name of the item.</summary>
		string Name { get; set; }

		/// <summary>Identity of the item.</summary>
		Guid UniqueElementId { get; set; }

		/// <summary>Identity of the table that lists the item.</summary>
		Guid DatabaseTableUniqueId { get; set; }

		/// <summary>Kind of table the item is in.</summary>
		TableContainerType ElementTableType { get; set; }

		/// <summary>Which database table holds the item's values (database storage only).</summary>
		EfTableType DatabaseTableType { get; set; }
	}

	/// <summary>
	/// Header of one library item. The database storage maps it as the element header row
	/// (ElementOrder, TableHeader); the XAML storage keeps it in the table that lists it.
	/// </summary>
	public class MprlElementHeader : IMprlElementHeader
	{
		public string Name { get; set; }

		public Guid UniqueElementId { get; set; }

		public Guid DatabaseTableUniqueId { get; set; }

		public TableContainerType ElementTableType { get; set; }

		public EfTableType DatabaseTableType { get; set; }

		/// <summary>Key of the header row in the database.</summary>
		public int Id { get; set; }

		/// <summary>Position of the item in its table; a search takes the lowest.</summary>
		public int ElementOrder { get; set; }

		/// <summary>Key of the table row the header belongs to.</summary>
		public int TableHeaderId { get; set; }

		/// <summary>The table the header belongs to (database storage).</summary>
		public virtual MprlTableHeader TableHeader { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
