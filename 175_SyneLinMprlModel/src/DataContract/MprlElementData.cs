using System;
using System.Collections.Generic;

namespace SyneLin.MprlModel.DataContract
{
	/// <summary>
	/// One value of a library item in its data contract: Name is "Interface.Property", Value the
	/// raw value and Type the CLR type name of the value as text (e.g. "System.Double").
	/// </summary>
	[Serializable]
	public class PropertyDescriptor
	{
		public string Name { get; set; }

		public string Type { get; set; }

		public object Value { get; set; }

		public override string ToString()
		{
			return Name + " = " + Value;
		}
	}

	/// <summary>
	/// A library item as a list of named values (the data contract): what a user table stores and
	/// what MprlElementDataConverter turns back into the item.
	/// </summary>
	[Serializable]
	public class MprlElementData : IMprlElement
	{
		public MprlElementData()
		{
			Data = new List<PropertyDescriptor>();
		}

		public string Name { get; set; }

		public Guid UniqueElementId { get; set; }

		public Guid DatabaseTableUniqueId { get; set; }

		/// <summary>True when the item comes from a user table.</summary>
		public bool IsFromUserTable { get; set; }

		/// <summary>The item's values.</summary>
		public List<PropertyDescriptor> Data { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
