/*
 * Writes the type-of-values property for slab stress and strain results as XML. The descriptor
 * offers all seven TypeOfValues choices, but WriteData only ever selects one of two: basic total
 * strain for eFemStrains, and basic stress for eFemStress and eResultTypeSlabStress. For any other
 * result type, both methods write nothing.
 */
using System;
using System.Xml;

namespace TORTETRA.OpenAPI.ResultsCalculation.Property
{
    /// <summary>
    /// Represents TypeOfValuesForSlabStressStrain xml property used as result request
    /// </summary>
    internal class TypeOfValuesForSlabStressStrain : XmlRequestProperty
    {
        /// <summary>
        /// Member numbers equal the Value strings hard-coded in GetXmlItem, but neither is derived
        /// from the other, so renumbering one side alone makes the descriptor and the data
        /// disagree.
        /// </summary>
        public enum TypeOfValues
        {
            BasicStress = 0,
            PrincipalStress = 1,
            MembraneStress = 2,
            BasicTotalStrain = 3,
            PrincipalTotalStrain = 4,
            BasicPlasticStrain = 5,
            PrincipalPlasticStrain = 6,
        }

        readonly private Results64Enums.eResultType resultType;

        /// <summary>
        /// Create <see cref="TypeOfValuesForSlabStressStrain"/>
        /// </summary>
        /// <param name="result_type">Result type <see cref="Results64Enums.eResultType"/> to request</param>
        public TypeOfValuesForSlabStressStrain(Results64Enums.eResultType result_type)
        {
            // Stored as given; unsupported types are not rejected, they just make the class write
            // nothing.
            resultType = result_type;
        }

        private bool IsSupportedResultType()
        {
            // Three result types are supported; the deformation types are handled by
            // TypeOfValuesForDeformation1D, which shares this PropID and tag name.
            if (resultType == Results64Enums.eResultType.eFemStrains || resultType == Results64Enums.eResultType.eFemStress || resultType == Results64Enums.eResultType.eResultTypeSlabStress)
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

            // Same PropID, Resource and PropertyName as TypeOfValuesForDeformation1D; only the
            // choice list differs.
            xml_writer.WriteElementString("PropID", "{DB77CD83-A4F9-4DBE-8FC0-84B4F1300C63}");
            xml_writer.WriteElementString("Resource", "Type.20of.20values");
            xml_writer.WriteElementString("PropertyType", "10");
            xml_writer.WriteElementString("PropertyName", "Type_of_values");
            xml_writer.WriteElementString("UnitType", "-1");
            xml_writer.WriteElementString("PropertySize", "4");

            xml_writer.WriteStartElement("EnumData");
            // Size 7 matches the seven entries written in TypeOfValues order, values 0 to 6.
            xml_writer.WriteAttributeString("Size", "7");
            AddDataObj(xml_writer, TypeOfValues.BasicStress);
            AddDataObj(xml_writer, TypeOfValues.PrincipalStress);
            AddDataObj(xml_writer, TypeOfValues.MembraneStress);
            AddDataObj(xml_writer, TypeOfValues.BasicTotalStrain);
            AddDataObj(xml_writer, TypeOfValues.PrincipalTotalStrain);
            AddDataObj(xml_writer, TypeOfValues.BasicPlasticStrain);
            AddDataObj(xml_writer, TypeOfValues.PrincipalPlasticStrain);
            xml_writer.WriteEndElement();

            xml_writer.WriteEndElement();
        }
        public void WriteData(XmlWriter xml_writer)
        {
            if (!IsSupportedResultType())
                return;

            // Defaults to BasicStress, which covers eFemStress and eResultTypeSlabStress; the
            // principal, membrane and plastic choices are offered but never selected here.
            TypeOfValues typeOfValue = TypeOfValues.BasicStress;

            // eFemStrains switches to BasicTotalStrain, which is written as value 3 with its name.
            if (resultType == Results64Enums.eResultType.eFemStrains)
            {
                typeOfValue = TypeOfValues.BasicTotalStrain;
            }

            XmlHelper.WriteData(xml_writer, "Type_of_values", GetXmlItem(typeOfValue));
        }
        #endregion

        /// <summary>
        /// Thin wrapper so the descriptor lists its entries through the same GetXmlItem mapping
        /// that WriteData uses.
        /// </summary>
        private static void AddDataObj(XmlWriter xml_writer, TypeOfValues typeOfValues)
        {
            XmlHelper.AddDataObj(xml_writer, GetXmlItem(typeOfValues));
        }

        private static XmlValueWithName GetXmlItem(TypeOfValues typeOfValues)
        {
            // An undefined cast value falls to the default branch and is written as Basic stress
            // with 0; the default is also needed so every path returns.
            switch (typeOfValues)
            {
                default:
                case TypeOfValues.BasicStress:
                    return new XmlValueWithName("Basic.20stress", "0");

                case TypeOfValues.PrincipalStress:
                    return new XmlValueWithName("Principal.20stress", "1");

                case TypeOfValues.MembraneStress:
                    return new XmlValueWithName("Membrane.20stress", "2");

                case TypeOfValues.BasicTotalStrain:
                    return new XmlValueWithName("Basic.20total.20strain", "3");

                case TypeOfValues.PrincipalTotalStrain:
                    return new XmlValueWithName("Principal.20total.20strain", "4");

                case TypeOfValues.BasicPlasticStrain:
                    return new XmlValueWithName("Basic.20plastic.20strain", "5");

                case TypeOfValues.PrincipalPlasticStrain:
                    return new XmlValueWithName("Principal.20plastic.20strain", "6");
            }
        }
    }
}
