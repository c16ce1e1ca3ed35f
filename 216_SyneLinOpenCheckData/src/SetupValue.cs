using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenCheckData
{
	/// <summary>
	/// A value of a check setup, by its Id (the setup item it sets).
	/// </summary>
	[XmlInclude(typeof(SetupValueDouble))]
	[XmlInclude(typeof(SetupValue2Double))]
	[XmlInclude(typeof(SetupValueInt))]
	[XmlInclude(typeof(SetupValueBool))]
	[XmlInclude(typeof(SetupValueBoolDouble))]
	[XmlInclude(typeof(SetupValueBool2Double))]
	[XmlInclude(typeof(SetupValueBool3Double))]
	[XmlInclude(typeof(SetupValueTableW))]
	public abstract class SetupValue
	{
		public int Id { get; set; }
	}

	public class SetupValueDouble : SetupValue
	{
		public double Value { get; set; }
	}

	public class SetupValue2Double : SetupValue
	{
		public double Value1 { get; set; }
		public double Value2 { get; set; }
	}

	public class SetupValueInt : SetupValue
	{
		public int Value { get; set; }
	}

	public class SetupValueBool : SetupValue
	{
		public bool Value { get; set; }
	}

	/// <summary>
	/// A check switched on or off (Value1) with its limit (Value2).
	/// </summary>
	public class SetupValueBoolDouble : SetupValue
	{
		public bool Value1 { get; set; }
		public double Value2 { get; set; }
	}

	public class SetupValueBool2Double : SetupValue
	{
		public bool Value1 { get; set; }
		public double Value2 { get; set; }
		public double Value3 { get; set; }
	}

	public class SetupValueBool3Double : SetupValue
	{
		public bool Value1 { get; set; }
		public double Value2 { get; set; }
		public double Value3 { get; set; }
		public double Value4 { get; set; }
	}

	/// <summary>
	/// A table of values (e.g. the limits of crack widths), each by its Id in the table.
	/// </summary>
	public class SetupValueTableW : SetupValue
	{
		public List<SetupValue> TableValues { get; set; } = new List<SetupValue>();
	}

	/// <summary>
	/// Method of the check of the interaction diagram: by the ultimate normal force, the ultimate
	/// moment, or both.
	/// </summary>
	public enum IntDiagCheckMethod
	{
		eCheckNu,
		eCheckMu,
		eCheckNuMu,
	}
}
