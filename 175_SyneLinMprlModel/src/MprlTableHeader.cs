using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.Units;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// One library table as a database row: its identity, name, group, kind and the type filters
	/// it answers to, with the headers of the items it lists.
	/// </summary>
	public class MprlTableHeader
	{
		public MprlTableHeader()
		{
			Elements = new List<MprlElementHeader>();
		}

		/// <summary>Key of the row.</summary>
		public int Id { get; set; }

		/// <summary>Number of the table; the tree lists tables in this order.</summary>
		public int TableId { get; set; }

		public Guid UniqueTableId { get; set; }

		public string Name { get; set; }

		public string GroupName { get; set; }

		public Guid TableGroupId { get; set; }

		public TableContainerType ContainerType { get; set; }

		public MaterialType MaterialType { get; set; }

		public CssType CssType { get; set; }

		public FastenerType FastenerType { get; set; }

		public CountryCode CountryCode { get; set; }

		public EUnitSystem UnitSystem { get; set; }

		/// <summary>Headers of the items the table lists.</summary>
		public virtual ICollection<MprlElementHeader> Elements { get; set; }
	}
}
