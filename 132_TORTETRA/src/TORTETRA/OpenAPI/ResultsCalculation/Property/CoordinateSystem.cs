/*
 * Builds the coordinate-system part of a result request as XML. PropertyDescriptor writes the
 * property header and the offered choices, and WriteData writes the chosen one. Both go through
 * GetXmlItem, so an eCoordSystem value always maps to the same name and value in both places. The
 * entity kind, fixed at construction, only changes how the by-member choice is written.
 */
using Results64Enums;
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    /// <summary>
    /// Represents Coordinate system xml property used as result request
    /// </summary>
    internal class CoordinateSystem : XmlRequestProperty
    {
        readonly private eCoordSystem coordSystem;
        /// <summary>
        /// Set once from the entity type; it is only consulted for the ByMember mapping.
        /// </summary>
        readonly private bool is0D;

        /// <summary>
        /// Create <see cref="CoordinateSystem"/>
        /// </summary>
        /// <param name="coord_system">Coordinate system <see cref="eCoordSystem"/> to request</param>
        /// <param name="entityType">Entity type <see cref="eDsElementType"/>></param>
        public CoordinateSystem(eCoordSystem coord_system, eDsElementType entityType)
        {
            coordSystem = coord_system;
            is0D = EntityType.Is0DEntity(entityType);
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

            // Emits the Property header; its PropertyName, System, is the same tag WriteData uses
            // for the chosen value.
            xml_writer.WriteStartElement("Property");
            xml_writer.WriteAttributeString("Type", "3");

            xml_writer.WriteElementString("PropID", "{CD7F648A-7AEC-4BDB-A8ED-2A3CACDB0E28}");
            xml_writer.WriteElementString("Resource", "System");
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", "System");
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            // Size matches the three choices written below; Principal and User are not offered,
            // although GetXmlItem still maps them.
            xml_writer.WriteAttributeString("Size", "3");
            AddDataObj(xml_writer, eCoordSystem.eCoordSys_Local, is0D);
            AddDataObj(xml_writer, eCoordSystem.eCoordSys_Global, is0D);
            AddDataObj(xml_writer, eCoordSystem.eCoordSys_ByMember, is0D);
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            // XmlHelper.WriteData throws ArgumentException if xml_writer is null, so this method
            // needs no check of its own.
            XmlHelper.WriteData(xml_writer, "System", GetXmlItem(coordSystem, is0D));
        }
        #endregion

        private static void AddDataObj(XmlWriter xml_writer, eCoordSystem coordSystem, bool is0D)
        {
            XmlHelper.AddDataObj(xml_writer, GetXmlItem(coordSystem, is0D));
        }

        private static XmlValueWithName GetXmlItem(eCoordSystem coordSystem, bool is0D)
        {
            // Principal, User and any undefined value fall to the Global branch, e.g.
            // eCoordSys_User writes value 1; ByMember writes 3 for 0D entities and 2 otherwise.
            switch (coordSystem)
            {
                case eCoordSystem.eCoordSys_Local:
                    return new XmlValueWithName("Local", "0");

                default:
                case eCoordSystem.eCoordSys_Global:
                case eCoordSystem.eCoordSys_Principal:
                    return new XmlValueWithName("Global", "1");

                case eCoordSystem.eCoordSys_ByMember:
                    if (is0D)
                        return new XmlValueWithName("Rotated.20supports", "3");
                    else
                        return new XmlValueWithName("LCS.20-.20Member.202D", "2");
            }
        }
    }
}
