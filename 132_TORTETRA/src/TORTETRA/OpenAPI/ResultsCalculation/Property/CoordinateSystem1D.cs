/*
 * Writes the coordinate-system property of a 1D result request as XML. It follows the same
 * descriptor-then-data shape as CoordinateSystem but has its own PropID, tag name and value table.
 * GetXmlItem is the single mapping for both the offered list and the written choice.
 */
using Results64Enums;
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    /// <summary>
    /// Represents Coordinate system xml property used as result request
    /// </summary>
    internal class CoordinateSystem1D : XmlRequestProperty
    {
        readonly private eCoordSystem coordSystem;


        /// <summary>
        /// Create <see cref="CoordinateSystem1D"/>
        /// </summary>
        /// <param name="coord_system">Coordinate system <see cref="eCoordSystem"/> to request</param>
        public CoordinateSystem1D(eCoordSystem coord_system)
        {
            // Stored without validation; any eCoordSystem value is accepted because GetXmlItem has
            // a default branch.
            coordSystem = coord_system;
        }

        #region IXmlRequestProperty interface methods
        /// <summary>
        /// Xml description of property, its type and possible values
        /// </summary>
        /// <param name="xml_writer">XmlWriter to write description into</param>
        public void PropertyDescriptor(XmlWriter xml_writer)
        {
            // Throws ArgumentException rather than ArgumentNullException on a null writer.
            if (xml_writer == null)
                throw new ArgumentException("Parameter 'xml_writer' cannot be null!");

            xml_writer.WriteStartElement("Property");
            xml_writer.WriteAttributeString("Type", "3");

            xml_writer.WriteElementString("PropID", "{FE3BDF53-440C-4629-A7DD-92CFCB6EBCB9}");
            xml_writer.WriteElementString("Resource", "Coordinate.20system");
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", "Coordinate_system");
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            // Three choices are written in the order ByMember, Global, Local, i.e. values 2, 1, 0.
            xml_writer.WriteAttributeString("Size", "3");
            AddDataObj(xml_writer, eCoordSystem.eCoordSys_ByMember);
            AddDataObj(xml_writer, eCoordSystem.eCoordSys_Global);
            AddDataObj(xml_writer, eCoordSystem.eCoordSys_Local);
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            // The tag name must stay equal to the PropertyName written in PropertyDescriptor.
            XmlHelper.WriteData(xml_writer, "Coordinate_system", GetXmlItem(coordSystem));
        }
        #endregion

        private static void AddDataObj(XmlWriter xml_writer, eCoordSystem coordSystem)
        {
            XmlHelper.AddDataObj(xml_writer, GetXmlItem(coordSystem));
        }

        private static XmlValueWithName GetXmlItem(eCoordSystem coordSystem)
        {
            // Local and Principal both map to the Principal entry with value 0, so they cannot be
            // told apart in the request; Global, User and undefined values become Global with 1,
            // and ByMember becomes Member with 2.
            switch (coordSystem)
            {
                case eCoordSystem.eCoordSys_Local:
                case eCoordSystem.eCoordSys_Principal:
                    return new XmlValueWithName("Principal", "0");

                default:
                    return new XmlValueWithName("Global", "1");

                case eCoordSystem.eCoordSys_ByMember:
                    return new XmlValueWithName("Member", "2");
            }
        }
    }
}
