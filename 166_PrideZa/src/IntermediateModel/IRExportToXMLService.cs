using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using PrideZa.Plugin;
using PrideZa.IRModel;

namespace PrideZa.IntermediateModel
{
	/// <summary>
	/// Writes the intermediate representation back as an XML document.
	/// </summary>
	public interface IIRExportToXMLService
	{
		string ExportToXml(SModel model);
	}

	public class IRExportToXMLService : IIRExportToXMLService
	{
		private readonly IPluginLogger logger;

		public IRExportToXMLService(IPluginLogger logger)
		{
			this.logger = logger;
		}

		public string ExportToXml(SModel model)
		{
			var builder = new StringBuilder();
			var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = false };
			using (var writer = XmlWriter.Create(new StringWriter(builder), settings))
			{
				writer.WriteStartDocument();
				WriteElement(writer, model.RootName, model.RootItem);
				writer.WriteEndDocument();
			}

			logger.LogDebug($"Exported '{model.RootName}', version {model.Version ?? "none"}");
			return builder.ToString();
		}

		private static void WriteElement(XmlWriter writer, string name, ISIntermediate item)
		{
			writer.WriteStartElement(name);
			switch (item)
			{
				case SPrimitive primitive:
					if (primitive.Value != null)
					{
						writer.WriteString(primitive.Value);
					}

					break;
				case SObject obj:
					foreach (KeyValuePair<string, ISIntermediate> property in obj.Properties)
					{
						if (property.Value is SAttribute attribute)
						{
							writer.WriteAttributeString(attribute.Prefix, attribute.LocalName, attribute.NamespaceUri, attribute.Value);
						}
					}

					foreach (KeyValuePair<string, ISIntermediate> property in obj.Properties)
					{
						if (property.Value is SAttribute)
						{
							continue;
						}

						if (property.Key.Length == 0)
						{
							writer.WriteString(((SPrimitive)property.Value).Value);
						}
						else
						{
							WriteElement(writer, property.Key, property.Value);
						}
					}

					break;
			}

			writer.WriteEndElement();
		}
	}
}
