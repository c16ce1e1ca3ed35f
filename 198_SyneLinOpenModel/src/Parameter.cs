using System.Xml.Serialization;

namespace SyneLin.OpenModel
{
	/// <summary>
	/// Named value of a cross-section given by parameters.
	/// </summary>
	[XmlInclude(typeof(ParameterString))]
	[XmlInclude(typeof(ParameterDouble))]
	public abstract class Parameter
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// Text parameter (e.g. the unique name of a library cross-section).
	/// </summary>
	public class ParameterString : Parameter
	{
		public string Value { get; set; }
	}

	/// <summary>
	/// Numeric parameter (e.g. a dimension of the shape).
	/// </summary>
	public class ParameterDouble : Parameter
	{
		public double Value { get; set; }
	}
}
