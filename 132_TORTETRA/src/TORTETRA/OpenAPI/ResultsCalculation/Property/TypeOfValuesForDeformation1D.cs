/*
 * Writes the type-of-values property for beam deformation results, letting a request choose
 * between Deformations and Relative deformations. It writes only when the result type is
 * eFemBeamDeformation or eFemBeamRelativeDeformation; for every other type both methods write
 * nothing.
 */
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    /// <summary>
    /// Represents TypeOfValuesForDeformation xml property used as result request
    /// </summary>
    internal class TypeOfValuesForDeformation1D : XmlRequestProperty
    {
        /// <summary>
        /// The only state; it decides both whether anything is written and which choice is
        /// selected.
        /// </summary>
        readonly private Results64Enums.eResultType resultType;
        public TypeOfValuesForDeformation1D(Results64Enums.eResultType result_type)
        {
            resultType = result_type;
        }

        private bool IsSupportedResultType()
        {
            // TypeOfValuesForSlabStressStrain writes the same PropID and tag name for a disjoint
            // set of result types, so for any one result type at most one of the two classes emits
            // this property.
            if (resultType == Results64Enums.eResultType.eFemBeamDeformation
                || resultType == Results64Enums.eResultType.eFemBeamRelativeDeformation)
                return true;

            return false;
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

            if (!IsSupportedResultType())
                return;

            xml_writer.WriteStartElement("Property");
            xml_writer.WriteAttributeString("Type", "3");

            xml_writer.WriteElementString("PropID", "{DB77CD83-A4F9-4DBE-8FC0-84B4F1300C63}");
            xml_writer.WriteElementString("Resource", "Type.20of.20values");
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", "Type_of_values");
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            // Size 2 matches the two entries, with values 0 and 1.
            xml_writer.WriteAttributeString("Size", "2");
                AddDataObj(xml_writer, Results64Enums.eResultType.eFemBeamDeformation);
                AddDataObj(xml_writer, Results64Enums.eResultType.eFemBeamRelativeDeformation);
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            if (!IsSupportedResultType())
                return;

            // Because of the guard above, GetXmlItem here only sees the two supported types:
            // eFemBeamDeformation writes 0 and eFemBeamRelativeDeformation writes 1.
            XmlHelper.WriteData(xml_writer, "Type_of_values", GetXmlItem(resultType));
        }
        #endregion

        private static void AddDataObj(XmlWriter xml_writer, Results64Enums.eResultType resultType)
        {
            XmlHelper.AddDataObj(xml_writer, GetXmlItem(resultType));
        }

        private static XmlValueWithName GetXmlItem(Results64Enums.eResultType resultType)
        {
            switch (resultType)
            {
                // The default branch maps every other result type to Deformations with value 0;
                // WriteData never reaches it, but it is needed so every path returns a value.
                default:
                case Results64Enums.eResultType.eFemBeamDeformation:
                    return new XmlValueWithName("Deformations", "0");

                case Results64Enums.eResultType.eFemBeamRelativeDeformation:
                    return new XmlValueWithName("Relative.20deformations", "1");

            }
        }
    }
}
