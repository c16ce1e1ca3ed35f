/*
 * Writes the type-of-load property of a result request as XML. The descriptor always offers three
 * fixed choices, while the chosen value and its name are copied from a TypeOfLoadsHeader built
 * from the result key.
 */
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    /// <summary>
    /// Represents TypeOfLoad xml property used as result request
    /// </summary>
    internal class TypeOfLoad : XmlRequestProperty
    {
        readonly private TypeOfLoadsHeader selectedCase;

        /// <summary>
        /// Create <see cref="TypeOfLoad"/>
        /// </summary>
        /// <param name="key">Result key <see cref="Results.ResultKey"/></param>
        public TypeOfLoad(Results.ResultKey key)
        {
            // No model is passed, so the header is built from the key alone; a null result makes
            // both methods write nothing.
            selectedCase = TypeOfLoadsHeader.CreateCalculationRequest(key, null);
        }

        #region IXmlRequestProperty interface methods
        /// <summary>
        /// Xml description of property, its type and possible values
        /// </summary>
        /// <param name="xml_writer">XmlWriter to write description into</param>
        public void PropertyDescriptor(XmlWriter xml_writer)
        {
            if (xml_writer == null)
                throw new ArgumentException("Parameter 'xml_writer' cannot be null!");

            // The header is otherwise unused in the descriptor; it only decides whether the
            // property appears.
            if (selectedCase == null)
                return;

            xml_writer.WriteStartElement("Property");
            xml_writer.WriteAttributeString("Type", "3");

            xml_writer.WriteElementString("PropID", "{8090EAB4-E285-4CAD-A8ED-66BD78FB418C}");
            xml_writer.WriteElementString("Resource", "Type.20of.20load");
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", "Type_of_load");
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            // Size 3 matches the three fixed entries, with values 0, 1 and 2.
            xml_writer.WriteAttributeString("Size", "3");
                XmlHelper.AddDataObj(xml_writer, "Load.20cases", "0");
                XmlHelper.AddDataObj(xml_writer, "Combinations", "1");
                XmlHelper.AddDataObj(xml_writer, "Classes", "2");
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            if (selectedCase == null)
                return;

            // XmlValueWithName throws ArgumentException if the header's ValueName or Value is
            // null.
            XmlValueWithName item = new XmlValueWithName(selectedCase.ValueName,selectedCase.Value);
            // The tag Type_of_load must match the PropertyName in the descriptor.
            XmlHelper.WriteData(xml_writer, "Type_of_load", item);
        }
        #endregion
    }
}
