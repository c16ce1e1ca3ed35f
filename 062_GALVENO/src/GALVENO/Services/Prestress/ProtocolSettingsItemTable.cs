/*
 * Persisted entry for a protocol table: a print flag, a name and a presenter type. The default
 * constructor uses the setters and sets PrintTable to true, which calls Modify. The typed
 * constructor assigns the fields directly and does not call it.
 */
using GALVENO.DataModel;
using GALVENO.BasicTypes;
using GALVENO.ServiceTypes;

namespace GALVENO.Services.Prestress
{
	/// <summary>
	/// Represent a protocol settings item table
	/// </summary>
	internal class ProtocolSettingsItemTable : PersistentBase, IProtocolSettingsItemTable
	{
		private bool printTable;
		private string tableName;
		private object presenterType;

		public ProtocolSettingsItemTable()
		{
			PrintTable = true;
			TableName = string.Empty;
			PresenterType = TendonDesignerTableTypes.NoSet;
		}

		public ProtocolSettingsItemTable(bool print, string name, TendonDesignerTableTypes type)
		{
			printTable = print;
			tableName = name;
			presenterType = type;
		}

		public bool PrintTable
		{
			get
			{
				return printTable;
			}
			set
			{
				if (printTable != value)
				{
					printTable = value;
					Modify();
				}
			}
		}
		public string TableName
		{
			get
			{
				return tableName;
			}
			set
			{
				if (tableName != value)
				{
					tableName = value;
				}
			}
		}
		/// <summary>
		/// The value is held as object, so != compares references. Assigning an equal, separately
		/// boxed enum value still replaces the stored box.
		/// </summary>
		public object PresenterType
		{
			get
			{
				return presenterType;
			}
			set
			{
				if (presenterType != value)
				{
					presenterType = value;
				}
			}
		}
	}
}
