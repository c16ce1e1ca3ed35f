using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Units;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlModel.Tables.Xml;

namespace SyneLin.MprlModel.Tables.Access.Xml
{
	/// <summary>
	/// Queries and changes of an MPRL database file held in memory (MprlDBRoot): tables are found
	/// in the containers, items in the index of their kind.
	/// </summary>
	public static class QueryTools
	{
		/// <summary>
		/// The first item named by one of the names in the tables the filter lets through; tables
		/// are taken in the order of the tree, items in the order of their table.
		/// </summary>
		public static IMprlElementHeader SearchElement(MprlDBRoot root, IMprlFilter filter, string[] names)
		{
			foreach (var table in FilteredTables(root, filter))
			{
				var header = table.Table.Elements.FirstOrDefault(x => names.Contains(x.Name));
				if (header != null)
				{
					return header;
				}
			}

			return null;
		}

		/// <summary>
		/// The first item of the table named by one of the names; null when the table is unknown or
		/// has no such item.
		/// </summary>
		public static IMprlElementHeader SearchElementInTable(MprlDBRoot root, Guid tableId, string[] names)
		{
			var table = FindTable(root, tableId);
			return table?.Table.Elements.FirstOrDefault(x => names.Contains(x.Name));
		}

		/// <summary>
		/// The tables the filter lets through, numbered in file order.
		/// </summary>
		public static IList<DatabaseTableDescription> GetDatabaseTree(MprlDBRoot root, IMprlFilter filter)
		{
			return FilteredTables(root, filter).Select(x => new DatabaseTableDescription()
			{
				ContainerType = x.Container.ContainerType,
				CountryCode = x.Properties.CountryCode,
				GroupName = x.Group.Name,
				TableGroupID = x.Group.GroupID,
				TableID = x.Number,
				TableName = x.Table.Name,
				TableUniqueID = x.Table.UniqueTableID,
				UserTable = x.IsUserTable,
			}).ToList();
		}

		/// <summary>
		/// The headers of a table; null for an unknown table.
		/// </summary>
		public static IList<IMprlElementHeader> GetTable(MprlDBRoot root, Guid tableID)
		{
			return FindTable(root, tableID)?.Table.Elements.ToList();
		}

		public static IList<PropertyDescriptor> GetTableProperties(MprlDBRoot root, Guid tableID)
		{
			return TablePropertiesFactory.CreateTableProperties(root, tableID);
		}

		public static MprlTableProperties GetTablePropertiesStructured(MprlDBRoot root, Guid tableID)
		{
			return TablePropertiesFactory.CreateTablePropertiesStructured(root, tableID);
		}

		/// <summary>
		/// The item a header lists. An item kept as its data contract is turned back into the item;
		/// where that cannot be done the data contract itself is given.
		/// </summary>
		public static IMprlElement GetElement(MprlDBRoot root, IMprlElementHeader header)
		{
			var element = FindElement(root, header.UniqueElementId, header.ElementTableType, out var containerType);
			return Convert(element, containerType);
		}

		/// <summary>
		/// The item of this identity; convert turns an item kept as its data contract back into
		/// the item, else it is given as kept.
		/// </summary>
		public static IMprlElement GetElement(MprlDBRoot root, Guid elementId, bool convert)
		{
			var element = FindElement(root, elementId, TableContainerType.None, out var containerType);
			return convert ? Convert(element, containerType) : element;
		}

		/// <summary>
		/// The header of an item of a table; null when the table or the item is unknown.
		/// </summary>
		public static IMprlElementHeader GetElementById(MprlDBRoot root, Guid tableId, Guid elementId)
		{
			return FindTable(root, tableId)?.Table.Elements.FirstOrDefault(x => x.UniqueElementId == elementId);
		}

		/// <summary>
		/// Adds an item kept as its data contract: the header to its table, the data to the index
		/// of the header's kind.
		/// </summary>
		public static void AddMprlElementData(MprlDBRoot root, MprlElementData element, IMprlElementHeader header)
		{
			AddMprlElement(root, element, header);
		}

		/// <summary>
		/// Adds an item: the header to the table it names (DatabaseTableUniqueId), the item to the
		/// index of the header's kind.
		/// </summary>
		public static void AddMprlElement(MprlDBRoot root, IMprlElement element, IMprlElementHeader header)
		{
			var table = FindTable(root, header.DatabaseTableUniqueId);
			if (table == null)
			{
				throw new ArgumentException($"No table {header.DatabaseTableUniqueId} in the database.", nameof(header));
			}

			if (header.ElementTableType == TableContainerType.None)
			{
				header.ElementTableType = table.Container.ContainerType;
			}

			table.Table.Elements.Add(header);
			GetIndex(root, header.ElementTableType).Add(element);
		}

		/// <summary>
		/// Puts the data contract in place of the kept item of the same identity and gives its name
		/// to the item's headers.
		/// </summary>
		public static void UpdateMprlElementData(MprlDBRoot root, MprlElementData element)
		{
			foreach (var index in AllIndexes(root))
			{
				int at = index.FindIndex(x => x.UniqueElementId == element.UniqueElementId);
				if (at >= 0)
				{
					index[at] = element;
				}
			}

			foreach (var header in AllTables(root).SelectMany(x => x.Table.Elements).Where(x => x.UniqueElementId == element.UniqueElementId))
			{
				header.Name = element.Name;
			}
		}

		/// <summary>
		/// Removes the item a header lists from the indexes.
		/// </summary>
		public static void RemoveElement(MprlDBRoot root, IMprlElementHeader header)
		{
			foreach (var index in AllIndexes(root))
			{
				index.RemoveAll(x => x.UniqueElementId == header.UniqueElementId);
			}
		}

		/// <summary>
		/// Removes a header from the tables that list it.
		/// </summary>
		public static void RemoveElementHeader(MprlDBRoot root, IMprlElementHeader header)
		{
			foreach (var table in AllTables(root))
			{
				var listed = table.Table.Elements.Where(x => x.UniqueElementId == header.UniqueElementId).ToList();
				foreach (var item in listed)
				{
					table.Table.Elements.Remove(item);
				}
			}
		}

		/// <summary>
		/// Removes a group with its tables and their items.
		/// </summary>
		public static void RemoveTableGroup(MprlDBRoot root, Guid tableGroupId)
		{
			foreach (var container in root.TableTypeContainerList)
			{
				var group = container.Groups.FirstOrDefault(x => x.GroupID == tableGroupId);
				if (group != null)
				{
					foreach (var table in group.Tables.ToList())
					{
						RemoveTable(root, table.UniqueTableID);
					}

					container.Groups.Remove(group);
				}
			}
		}

		/// <summary>
		/// Removes a table and its items.
		/// </summary>
		public static void RemoveTable(MprlDBRoot root, Guid tableId)
		{
			var table = FindTable(root, tableId);
			if (table == null)
			{
				return;
			}

			foreach (var header in table.Table.Elements)
			{
				RemoveElement(root, header);
			}

			table.Group.Tables.Remove(table.Table);
		}

		/// <summary>
		/// Moves a table to the end of another group of its container.
		/// </summary>
		public static void MoveTable(MprlDBRoot root, Guid tableId, Guid targetTableGroupId)
		{
			var table = FindTable(root, tableId);
			var target = table?.Container.Groups.FirstOrDefault(x => x.GroupID == targetTableGroupId);
			if (target == null)
			{
				return;
			}

			table.Group.Tables.Remove(table.Table);
			target.Tables.Add(table.Table);
		}

		public static void RenameTableGroup(MprlDBRoot root, string name, Guid tableGroupId)
		{
			foreach (var group in root.TableTypeContainerList.SelectMany(x => x.Groups).Where(x => x.GroupID == tableGroupId))
			{
				group.Name = name;
			}
		}

		public static void RenameTable(MprlDBRoot root, string name, Guid tableId)
		{
			var table = FindTable(root, tableId);
			if (table != null)
			{
				table.Table.Name = name;
			}
		}

		#region Private functions

		/// <summary>A table with where it stands and what its items are.</summary>
		private class TableInfo
		{
			public MprlTableTypeContainer Container;
			public MprlTableGroup Group;
			public IMprlElementHeaderTable Table;
			public int Number;
			public MprlTableProperties Properties;
			public bool IsUserTable;
		}

		private static IEnumerable<TableInfo> AllTables(MprlDBRoot root)
		{
			int number = 0;
			foreach (var container in root.TableTypeContainerList)
			{
				foreach (var group in container.Groups)
				{
					foreach (var table in group.Tables)
					{
						yield return new TableInfo() { Container = container, Group = group, Table = table, Number = ++number };
					}
				}
			}
		}

		private static TableInfo FindTable(MprlDBRoot root, Guid tableId)
		{
			return AllTables(root).FirstOrDefault(x => x.Table.UniqueTableID == tableId);
		}

		/// <summary>
		/// The tables that pass the filter, as the database storage lets them through: a type
		/// filter of None or All takes every table, any other takes the tables of those types; a
		/// country filter does not apply to cross-section and plate thickness tables.
		/// </summary>
		private static IEnumerable<TableInfo> FilteredTables(MprlDBRoot root, IMprlFilter filter)
		{
			foreach (var table in AllTables(root))
			{
				FillProperties(root, table);
				var p = table.Properties;

				if (filter.ContainerType != TableContainerType.None && (filter.ContainerType & p.ContainerType) == TableContainerType.None)
				{
					continue;
				}

				if (filter.CrossSectionTypeFilter != CssType.None && filter.CrossSectionTypeFilter != CssType.All
					&& (p.CssType == CssType.None || (filter.CrossSectionTypeFilter & p.CssType) != p.CssType))
				{
					continue;
				}

				if (filter.MaterialFilter != MaterialType.None && filter.MaterialFilter != MaterialType.All
					&& (p.MaterialType == MaterialType.None || (filter.MaterialFilter & p.MaterialType) != p.MaterialType))
				{
					continue;
				}

				if (filter.FastenerTypeFilter != FastenerType.None && filter.FastenerTypeFilter != FastenerType.All
					&& (p.FastenerType == FastenerType.None || (filter.FastenerTypeFilter & p.FastenerType) != p.FastenerType))
				{
					continue;
				}

				if (filter.CountryCodeFilter != CountryCode.None && filter.ContainerType != TableContainerType.CrossSection
					&& filter.ContainerType != TableContainerType.PlateThickness && p.CountryCode != filter.CountryCodeFilter)
				{
					continue;
				}

				if (filter.UnitSystemFilter != EUnitSystem.Unassigned && p.UnitSystem != filter.UnitSystemFilter)
				{
					continue;
				}

				yield return table;
			}
		}

		/// <summary>
		/// Reads the kind of a table's items from its first item (a table holds items of one kind).
		/// </summary>
		private static void FillProperties(MprlDBRoot root, TableInfo table)
		{
			var p = new MprlTableProperties()
			{
				ContainerType = table.Container.ContainerType,
				CssType = CssType.None,
				MaterialType = MaterialType.None,
				FastenerType = FastenerType.None,
			};
			table.Properties = p;

			var header = table.Table.Elements.FirstOrDefault();
			var element = header == null ? null : FindElement(root, header.UniqueElementId, header.ElementTableType, out _);
			switch (element)
			{
				case IMprlMaterial material:
					p.MaterialType = material.MaterialType;
					p.CountryCode = material.CountryCode;
					break;
				case IMprlCrossSection crossSection:
					p.CssType = crossSection.CrossSectionType;
					break;
				case IMprlFastener fastener:
					p.FastenerType = fastener.TypeOfFastener;
					p.CountryCode = fastener.CountryCode;
					break;
				case ISteelPlateThickness plate:
					p.UnitSystem = plate.UnitSystem;
					break;
				case MprlElementData data:
					table.IsUserTable = data.IsFromUserTable;
					if (Enum.TryParse(data.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.MaterialType")?.Value as string, out MaterialType materialType))
					{
						p.MaterialType = materialType;
					}

					if (Enum.TryParse(data.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode")?.Value as string, out CountryCode countryCode))
					{
						p.CountryCode = countryCode;
					}

					break;
			}

			if (table.Table is MprlCssElementHeaderTable cssTable && cssTable.CrossSectionType != CssType.All)
			{
				p.CssType = cssTable.CrossSectionType;
			}
		}

		private static MprlElementTable GetIndex(MprlDBRoot root, TableContainerType containerType)
		{
			switch (containerType)
			{
				case TableContainerType.CrossSection: return root.CrossSectionIndex;
				case TableContainerType.Material: return root.MaterialIndex;
				case TableContainerType.PlateThickness: return root.PlateThicknessIndex;
				case TableContainerType.SteelStrands: return root.SteelStrandsIndex;
				case TableContainerType.Fastener: return root.FastenersIndex;
				default: throw new ArgumentOutOfRangeException(nameof(containerType), containerType, "No index for this kind of table.");
			}
		}

		private static IEnumerable<(MprlElementTable Index, TableContainerType Type)> IndexesWithTypes(MprlDBRoot root)
		{
			yield return (root.CrossSectionIndex, TableContainerType.CrossSection);
			yield return (root.MaterialIndex, TableContainerType.Material);
			yield return (root.PlateThicknessIndex, TableContainerType.PlateThickness);
			yield return (root.SteelStrandsIndex, TableContainerType.SteelStrands);
			yield return (root.FastenersIndex, TableContainerType.Fastener);
		}

		private static IEnumerable<MprlElementTable> AllIndexes(MprlDBRoot root)
		{
			return IndexesWithTypes(root).Select(x => x.Index);
		}

		/// <summary>
		/// The kept item of this identity: looked for in the index of the given kind first, then in
		/// all of them.
		/// </summary>
		private static IMprlElement FindElement(MprlDBRoot root, Guid elementId, TableContainerType containerType, out TableContainerType foundIn)
		{
			foreach (var index in IndexesWithTypes(root).OrderBy(x => x.Type == containerType ? 0 : 1))
			{
				var element = index.Index.FirstOrDefault(x => x.UniqueElementId == elementId);
				if (element != null)
				{
					foundIn = index.Type;
					return element;
				}
			}

			foundIn = TableContainerType.None;
			return null;
		}

		private static IMprlElement Convert(IMprlElement element, TableContainerType containerType)
		{
			if (element is MprlElementData data)
			{
				return MprlElementDataConverter.Convert(data, containerType) ?? data;
			}

			return element;
		}

		#endregion
	}
}
