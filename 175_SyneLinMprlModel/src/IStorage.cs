using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.Units;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlService.ConversionTable;

namespace SyneLin.MprlModel
{
	/// <summary>
	/// A library store (a XAML file, a SQLite database ...): its tables and the items they list.
	/// </summary>
	public interface IStorage
	{
		/// <summary>Kind of store.</summary>
		StorageType StorageType { get; }

		/// <summary>File the store reads and writes.</summary>
		string Path { get; set; }

		/// <summary>Name conversion tables the searches use to find other names of an item.</summary>
		IMprlConversionTablesIndex ConversionTables { get; set; }

		/// <summary>Finds the item of this name (or of one of its converted names) in the tables the filter lets through.</summary>
		IMprlElementHeader SearchElement(IMprlFilter filter, string elementName, string[] nameConversionTable = null);

		/// <summary>Finds the item of this name (or of one of its converted names) in one table.</summary>
		IMprlElementHeader SearchElementInTable(string elementName, Guid tableId, string[] nameConversionTable = null);

		/// <summary>The tables the filter lets through.</summary>
		IList<DatabaseTableDescription> GetDatabaseTree(IMprlFilter filter);

		/// <summary>The items listed in a table; null for an unknown table.</summary>
		IList<IMprlElementHeader> GetTable(Guid tableID);

		/// <summary>The properties of a table as named values.</summary>
		IList<PropertyDescriptor> GetTableProperties(Guid tableID);

		/// <summary>The properties of a table.</summary>
		MprlTableProperties GetTablePropertiesStructured(Guid tableID);

		/// <summary>The item a header lists.</summary>
		IMprlElement GetElement(IMprlElementHeader elementHeader);

		/// <summary>The header of an item of a table.</summary>
		IMprlElementHeader GetElementById(Guid tableId, Guid elementId);

		/// <summary>The anchor catalogues (of the anchor manufacturers) the store holds.</summary>
		IEnumerable<GALVENO.MPRL.MprlModel_v2.GeneralAnchor.GeneralAnchorCatalog> GetAnchorCatalogs();

		/// <summary>Opens the store; createNew makes an empty one where the file is missing.</summary>
		bool Load(bool createNew);

		/// <summary>Writes the store to its file.</summary>
		void Save();

		/// <summary>Closes the store.</summary>
		void Close();
	}

	/// <summary>
	/// A store that also answers from the user's own tables, asked before its own.
	/// </summary>
	public interface IAssignableUserTables
	{
		void AssignUserTables(IStorage userTables);
	}

	/// <summary>
	/// A store of an outside program's catalogue, answered with the help of another library store.
	/// </summary>
	public interface IAxisCatalogStorage
	{
		void Initialize(IStorage storage, object customParam);
	}

	/// <summary>
	/// Which tables a search or a tree takes. A type filter of None (or All) lets every type of
	/// that kind through; CountryCodeFilter Unknown and UnitSystemFilter Unassigned let every
	/// country and unit system through.
	/// </summary>
	public interface IMprlFilter
	{
		TableContainerType ContainerType { get; set; }

		MaterialType MaterialFilter { get; set; }

		CssType CrossSectionTypeFilter { get; set; }

		FastenerType FastenerTypeFilter { get; set; }

		CountryCode CountryCodeFilter { get; set; }

		EUnitSystem UnitSystemFilter { get; set; }
	}

	/// <summary>
	/// Filter of library tables (see IMprlFilter); a new filter lets everything through.
	/// </summary>
	public class MprlFilter : IMprlFilter
	{
		public TableContainerType ContainerType { get; set; }

		public MaterialType MaterialFilter { get; set; }

		public CssType CrossSectionTypeFilter { get; set; }

		public FastenerType FastenerTypeFilter { get; set; }

		public CountryCode CountryCodeFilter { get; set; }

		public EUnitSystem UnitSystemFilter { get; set; }

		/// <summary>
		/// Code edition the item is asked for. The library's tables carry no edition, so the
		/// stores do not narrow a search by it.
		/// </summary>
		public GALVENO.StructModel.CodeEditions.CodeEditionData CodeEditionFilter { get; set; }
	}

	/// <summary>
	/// One table in the library tree: its identity, name, group and kind.
	/// </summary>
	public class DatabaseTableDescription
	{
		public TableContainerType ContainerType { get; set; }

		public CountryCode CountryCode { get; set; }

		public string GroupName { get; set; }

		public Guid TableGroupID { get; set; }

		public int TableID { get; set; }

		public string TableName { get; set; }

		public Guid TableUniqueID { get; set; }

		/// <summary>True for a table of the user's own library.</summary>
		public bool UserTable { get; set; }

		public override string ToString()
		{
			return TableName;
		}
	}
}
