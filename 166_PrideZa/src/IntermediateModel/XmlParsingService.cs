using System.IO;
using System.Linq;
using System.Xml;
using PrideZa.Plugin;
using PrideZa.IRModel;

namespace PrideZa.IntermediateModel
{
	/// <summary>
	/// Reads an XML document into the intermediate representation.
	/// </summary>
	public interface IXmlParsingIRService
	{
		SModel ParseXml(string xml);

		SModel ParseXml(Stream xml);
	}

	public class XmlParsingService : IXmlParsingIRService
	{
		/// <summary>
		/// Name of the root attribute that holds the model version.
		/// </summary>
		internal const string VersionAttribute = "Version";

		private readonly IPluginLogger logger;

		public XmlParsingService(IPluginLogger logger)
		{
			this.logger = logger;
		}

		public SModel ParseXml(string xml)
		{
			var document = new XmlDocument();
			document.LoadXml(xml);
			return Parse(document);
		}

		public SModel ParseXml(Stream xml)
		{
			var document = new XmlDocument();
			document.Load(xml);
			return Parse(document);
		}

		private SModel Parse(XmlDocument document)
		{
			var root = document.DocumentElement;
			var model = new SModel { RootName = root.Name, RootItem = ParseElement(root) };
			model.Version = (model.RootItem as SObject)?.Properties
				.Where(p => p.Key == VersionAttribute && p.Value is SAttribute)
				.Select(p => ((SAttribute)p.Value).Value)
				.FirstOrDefault();
			logger.LogDebug($"Parsed '{model.RootName}', version {model.Version ?? "none"}");
			return model;
		}

		private static ISIntermediate ParseElement(XmlElement element)
		{
			bool hasChildElements = element.ChildNodes.OfType<XmlElement>().Any();
			if (!hasChildElements && !element.HasAttributes)
			{
				return new SPrimitive(element.IsEmpty ? null : element.InnerText);
			}

			var obj = new SObject();
			foreach (XmlAttribute attribute in element.Attributes)
			{
				obj.Properties.Add(new System.Collections.Generic.KeyValuePair<string, ISIntermediate>(attribute.Name,
					new SAttribute(attribute.Prefix, attribute.LocalName, attribute.NamespaceURI, attribute.Value)));
			}

			if (!hasChildElements && !element.IsEmpty)
			{
				// An element with attributes and text keeps its text under the empty name.
				obj.Properties.Add(new System.Collections.Generic.KeyValuePair<string, ISIntermediate>(string.Empty, new SPrimitive(element.InnerText)));
			}

			foreach (var child in element.ChildNodes.OfType<XmlElement>())
			{
				obj.Properties.Add(new System.Collections.Generic.KeyValuePair<string, ISIntermediate>(child.Name, ParseElement(child)));
			}

			return obj;
		}
	}
}
