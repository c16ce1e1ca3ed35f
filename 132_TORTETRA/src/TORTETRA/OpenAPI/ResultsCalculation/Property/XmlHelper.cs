/*
 * Shared low-level writers for the request properties. AddDataObj emits one offered choice inside
 * an EnumData block, WriteData emits the selected value under the property's tag, and ToXMLFormat
 * wraps a GUID in braces.
 */
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    internal static class XmlHelper
    {
        /// <summary>
        /// Add xml item to the combo box - possible selection
        /// </summary>
        /// <param name="xml_writer">xml writer</param>
        /// <param name="name">Name of item</param>
        /// <param name="value">Value assigned to the item</param>
        public static void AddDataObj(XmlWriter xml_writer, string name, string value)
        {
            if (xml_writer == null || name == null || value == null)
                throw new ArgumentException("Parameter cannot be null!");

            // The name is written twice, as Name and as Resource, so both carry the same text.
            xml_writer.WriteStartElement("DataObj");
            xml_writer.WriteElementString("Name", name);
            xml_writer.WriteElementString("Value", value);
            xml_writer.WriteElementString("Resource", name);
            xml_writer.WriteEndElement();
        }
        /// <summary>
        /// Value-only form: the DataObj has no Name or Resource elements.
        /// </summary>
        public static void AddDataObj(XmlWriter xml_writer, string value)
        {
            if (xml_writer == null || value == null)
                throw new ArgumentException("Parameter cannot be null!");

            xml_writer.WriteStartElement("DataObj");
            xml_writer.WriteElementString("Value", value);
            xml_writer.WriteEndElement();
        }
        public static void AddDataObj(XmlWriter xml_writer, XmlValueWithName item)
        {
            // Delegates to the string overload, which rejects a null name or value; a null item
            // itself throws NullReferenceException here before that check.
            AddDataObj(xml_writer, item.Name, item.Value);
        }

        public static void WriteData(XmlWriter xml_writer, string tagName, XmlValueWithName item)
        {
            if (xml_writer == null || tagName == null || item == null)
                throw new ArgumentException("Parameter cannot be null!");

            // Value is written before ValueName; callers pass the PropertyName used in their
            // descriptor as tagName.
            xml_writer.WriteStartElement(tagName);
            xml_writer.WriteElementString("Value", item.Value);
            xml_writer.WriteElementString("ValueName", item.Name);
            xml_writer.WriteEndElement();
        }
        public static void WriteData(XmlWriter xml_writer, string tagName, string value)
        {
            if (xml_writer == null || tagName == null || value == null)
                throw new ArgumentException("Parameter cannot be null!");

            xml_writer.WriteStartElement(tagName);
            xml_writer.WriteElementString("Value", value);
            xml_writer.WriteEndElement();
        }

        public static string ToXMLFormat(System.Guid guid)
        {
            // Guid.ToString() uses the hyphenated format without braces, so the result has the
            // shape {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx} in lower case.
            return "{" + guid.ToString() + "}";
        }
    }
}
