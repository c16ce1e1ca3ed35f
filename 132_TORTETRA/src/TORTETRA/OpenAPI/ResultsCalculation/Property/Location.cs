/*
 * Writes the result-location property of a request as XML, but only for slab elements. For any
 * other eDsElementType, both PropertyDescriptor and WriteData write nothing, so the request
 * carries no Location property at all. The offered list and the chosen value both come from
 * GetXmlItem.
 */
using System;
using System.Xml;

using Results64Enums;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{   
    /// <summary>
    /// Represents Location xml property used as result request
    /// </summary>
    internal class Location : XmlRequestProperty
    {
        readonly private eDsElementType elementType;
        readonly private eResLocation resLocation;

        /// <summary>
        /// Create <see cref="Location"/>
        /// </summary>
        /// <param name="element_type">Element type <see cref="Results64Enums.eDsElementType"/></param>
        /// <param name="res_location">Result location <see cref="Results64Enums.eResLocation"/></param>
        public Location(eDsElementType element_type, eResLocation res_location)
        {
            // Both values are stored as given; resLocation is only used when the element is a
            // slab.
            elementType = element_type;
            resLocation = res_location;
        }

        /// <summary>
        /// Only eDsElementType_Slab qualifies; every other member, including
        /// eDsElementType_SubSlab, returns false.
        /// </summary>
        private bool IsSupportedElement()
        {
            if (elementType == eDsElementType.eDsElementType_Slab)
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
            // The null check runs before the support check, so a null writer throws even for
            // unsupported element types.
            if (xml_writer == null)
                throw new ArgumentException("Parameter 'xml_writer' cannot be null!");

            if (!IsSupportedElement())
                return;

            xml_writer.WriteStartElement("Property");
            xml_writer.WriteAttributeString("Type", "3");

            xml_writer.WriteElementString("PropID", "{8F6705E1-2717-4DFD-ABE0-1EF375258F5C}");
            xml_writer.WriteElementString("Resource", "Location");
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", "Location");
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            // Size 4 matches the four DataObj entries, one per eResLocation member.
            xml_writer.WriteAttributeString("Size", "4");
                XmlHelper.AddDataObj(xml_writer, GetXmlItem(eResLocation.eCentres));
                XmlHelper.AddDataObj(xml_writer, GetXmlItem(eResLocation.eNodesNoAvg));
                XmlHelper.AddDataObj(xml_writer, GetXmlItem(eResLocation.eNodesAvg));
                XmlHelper.AddDataObj(xml_writer, GetXmlItem(eResLocation.eNodesAvgOnMacro));
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            // Unlike PropertyDescriptor, this returns before any null check, so a null writer is
            // only rejected by XmlHelper.WriteData, and only for slabs.
            if (!IsSupportedElement())
                return;

            XmlHelper.WriteData(xml_writer, "Location", GetXmlItem(resLocation));
        }
        #endregion

        private static XmlValueWithName GetXmlItem(eResLocation location)
        {
            // The XML Value is the enum's own integer, so for example eNodesAvg writes 2 and
            // eNodesAvgOnMacro writes 3; each member has a fixed name.
            int index = (int)location;
            switch (location)
            {
                default:
                case eResLocation.eCentres:
                    return new XmlValueWithName("In.20centres", index.ToString());

                case eResLocation.eNodesNoAvg:
                    return new XmlValueWithName("In.20nodes.20no.20avg.2e", index.ToString());

                case eResLocation.eNodesAvg:
                    return new XmlValueWithName("In.20nodes.20avg.2e", index.ToString());

                case eResLocation.eNodesAvgOnMacro:
                    return new XmlValueWithName("In.20nodes.20avg.2e.20on.20macro", index.ToString());

            }
        }
    }
}
