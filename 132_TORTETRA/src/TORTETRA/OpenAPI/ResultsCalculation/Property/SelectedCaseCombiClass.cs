/*
 * Writes a one-choice XML enum property whose ID, resource, name and single value all come from a
 * TypeOfLoadsHeader built from the result key and model; if that header is null, nothing is
 * written.
 */
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    /// <summary>
    /// Represents SelectedCase xml property used as result request
    /// </summary>
    internal class SelectedCaseCombiClass : XmlRequestProperty
    {
        readonly private TypeOfLoadsHeader typeOfLoadsHeader;
        public SelectedCaseCombiClass(Results.ResultKey key, Structure model)
        {
            typeOfLoadsHeader = TypeOfLoadsHeader.CreateCalculationRequest(key, model);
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

            // When the header is null, both methods write nothing, so the request has no such
            // property.
            if (typeOfLoadsHeader == null)
                return;

            xml_writer.WriteStartElement("Property");
            xml_writer.WriteAttributeString("Type", "3");

            xml_writer.WriteElementString("PropID", typeOfLoadsHeader.PropertyGuid);
            xml_writer.WriteElementString("Resource", typeOfLoadsHeader.Resource);
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", typeOfLoadsHeader.PropertyName);
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            xml_writer.WriteAttributeString("Size", "1");
                // The lone DataObj carries only a Value (the header's DsId), with no Name or
                // Resource, because the value-only AddDataObj overload is used.
                XmlHelper.AddDataObj(xml_writer, typeOfLoadsHeader.DsId.ToString());
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            if (typeOfLoadsHeader == null)
                return;

            // Uses the string overload, so only a Value element is written, with no ValueName; the
            // tag equals the PropertyName from the descriptor.
            XmlHelper.WriteData(xml_writer, typeOfLoadsHeader.PropertyName, typeOfLoadsHeader.DsId.ToString());
        }
        #endregion
    }
}
