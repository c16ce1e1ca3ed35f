using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.Templates
{
	/// <summary>
	/// Operator between two keywords of a template request (written as "AND" / "OR").
	/// </summary>
	public enum TemplateRequestOperator
	{
		AND,
		OR,
	}

	/// <summary>
	/// A request for templates: keywords joined by AND / OR, e.g. "steel AND beam OR frame".
	/// </summary>
	public interface ITemplateRequest
	{
		string Request { get; }
	}

	/// <summary>
	/// A tag of a template with its value (e.g. Tag "KeyWord", Value "beam").
	/// </summary>
	[Serializable]
	public class TaggedAttribute
	{
		[XmlAttribute]
		public string Tag { get; set; }

		[XmlAttribute]
		public string Value { get; set; }
	}

	/// <summary>
	/// The manifest file (XML) that goes with a template file: its name, description, the file
	/// names of the template and its thumbnail (plain names, beside the manifest) and its tags.
	/// </summary>
	[Serializable]
	public class TemplateFileManifest
	{
		public TemplateFileManifest()
		{
			TaggedAttributes = new List<TaggedAttribute>();
		}

		public string Name { get; set; }

		public string Description { get; set; }

		public string TemplateFileName { get; set; }

		public string ThumbnailFileName { get; set; }

		public List<TaggedAttribute> TaggedAttributes { get; set; }
	}
}
