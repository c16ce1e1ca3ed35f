/*
 * Small data contracts: a value paired with a display description, a list of results, and settings
 * that name object properties with their value text.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SyneLin.WsLib
{
	[DataContract]
	public class EnumRec<T>
	{
		[DataMember]
		public T Value { get; set; }

		[DataMember]
		public string Description { get; set; }

		public EnumRec()
		{
		}

		public EnumRec(T value, string description)
		{
			Value = value;
			Description = description;
		}

		public override string ToString()
		{
			// The list shows the description rather than the value.
			return Description.ToString();
		}
	}

	[DataContract]
	public class OptimalizationResult<T>
	{
		[DataMember]
		public List<T> Values { get; set; }
	}

	[DataContract]
	public class OptimizedPropDef
	{
		[DataMember]
		public string ObjectId { get; set; }
		[DataMember]
		public string PropertyId { get; set; }
		[DataMember]
		public OptimizedPropertyType PropertyType { get; set; }
		[DataMember]
		public string Values { get; set; }
	}

	[DataContract]
	public class PropOptimalizationSetting
	{
		public PropOptimalizationSetting()
		{
			// Only construction in code sets this list; DataContractSerializer skips constructors,
			// so a deserialized instance gets the list only from the data.
			OptimizedPropDefinitions = new List<OptimizedPropDef>();
		}

		[DataMember]
		public List<OptimizedPropDef> OptimizedPropDefinitions { get; set; }
	}
}
