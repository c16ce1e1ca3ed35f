using System.Collections.Generic;

namespace PrideZa.IRModel
{
	/// <summary>
	/// Item of the intermediate representation of an XML document: an element with children
	/// (SObject), an element holding text (SPrimitive) or an attribute (SAttribute).
	/// </summary>
	public interface ISIntermediate
	{
	}

	/// <summary>
	/// A whole XML document: its root element and the version of the model it holds.
	/// </summary>
	public class SModel
	{
		/// <summary>
		/// Name of the root element.
		/// </summary>
		public string RootName { get; set; }

		public ISIntermediate RootItem { get; set; }

		/// <summary>
		/// Version of the model, as the root's Version attribute gives it.
		/// </summary>
		public string Version { get; set; }
	}

	/// <summary>
	/// An element with attributes or child elements, in document order; names may repeat (list items).
	/// </summary>
	public class SObject : ISIntermediate
	{
		public List<KeyValuePair<string, ISIntermediate>> Properties { get; } = new List<KeyValuePair<string, ISIntermediate>>();
	}

	/// <summary>
	/// An element that holds only text.
	/// </summary>
	public class SPrimitive : ISIntermediate
	{
		public SPrimitive(string value)
		{
			Value = value;
		}

		public string Value { get; set; }
	}

	/// <summary>
	/// An attribute, with its prefix and namespace so that it is written back as it was read.
	/// </summary>
	public class SAttribute : ISIntermediate
	{
		public SAttribute(string prefix, string localName, string namespaceUri, string value)
		{
			Prefix = prefix;
			LocalName = localName;
			NamespaceUri = namespaceUri;
			Value = value;
		}

		public string Prefix { get; }

		public string LocalName { get; }

		public string NamespaceUri { get; }

		public string Value { get; set; }
	}
}
