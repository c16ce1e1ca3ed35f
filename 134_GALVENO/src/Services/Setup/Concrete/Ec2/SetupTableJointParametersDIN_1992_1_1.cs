/*
 * Holds the DIN variant of the joint parameter table. It derives from
 * SetupTableJointParametersEc2, keeps its eight C and Mi values and lookups, and changes only the
 * default of C1, to 0. Reading and writing first go through the base and then handle the same
 * eight child elements. Equality compares the eight values of two DIN tables.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace GALVENO.Services.Setup.Concrete.Ec2
{
    /// <summary>
    /// Table 9.1 A1 095 DIN 
    /// </summary>
    [ComVisible(true)][Serializable]
    public class SetupTableJointParametersDIN_1992_1_1 : SetupTableJointParametersEc2
    {
        public SetupTableJointParametersDIN_1992_1_1()
        {
            // This goes through the property after the base constructor has set 0.1, so the value
            // differs and the setter raises the C1 change notification and calls Modify while the
            // object is still being built.
            C1 = 0;// for this standard there is C1 = 0
        }

        public override void ReadXElement(XElement source, string customName = null)
        {
            base.ReadXElement(source, customName);
            if (source != null)
            {
                double tempDouble;

                // Each child element is read without a null check, so source must hold all eight
                // elements; a value that does not parse leaves the current one in place, e.g. an
                // unparsable C1 keeps 0.
                if (ParsingHelper.TryParse(source.Element("C1").Value, out tempDouble)) { this.C1 = tempDouble; };
                if (ParsingHelper.TryParse(source.Element("C2").Value, out tempDouble)) { this.C2 = tempDouble; };
                if (ParsingHelper.TryParse(source.Element("C3").Value, out tempDouble)) { this.C3 = tempDouble; };
                if (ParsingHelper.TryParse(source.Element("C4").Value, out tempDouble)) { this.C4 = tempDouble; };

                if (ParsingHelper.TryParse(source.Element("Mi1").Value, out tempDouble)) { this.Mi1 = tempDouble; };
                if (ParsingHelper.TryParse(source.Element("Mi2").Value, out tempDouble)) { this.Mi2 = tempDouble; };
                if (ParsingHelper.TryParse(source.Element("Mi3").Value, out tempDouble)) { this.Mi3 = tempDouble; };
                if (ParsingHelper.TryParse(source.Element("Mi4").Value, out tempDouble)) { this.Mi4 = tempDouble; };
            }
        }
        public override XElement WriteXElement(string customName = null)
        {
            XElement xElement = base.WriteXElement(customName);

            xElement.Add(new XElement("C1", C1));
            xElement.Add(new XElement("C2", C2));
            xElement.Add(new XElement("C3", C3));
            xElement.Add(new XElement("C4", C4));

            xElement.Add(new XElement("Mi1", Mi1));
            xElement.Add(new XElement("Mi2", Mi2));
            xElement.Add(new XElement("Mi3", Mi3));
            xElement.Add(new XElement("Mi4", Mi4));

            return xElement;
        }

        public override bool Equals(object o)
        {
            // Only another DIN table passes this cast; a null argument or a plain
            // SetupTableJointParametersEc2 gives null and ends in false.
            var other = o as SetupTableJointParametersDIN_1992_1_1;
            if (other != null)
            {
                if (!C1.IsEqual(other.C1)) { return false; }
                if (!C2.IsEqual(other.C2)) { return false; }
                if (!C3.IsEqual(other.C3)) { return false; }
                if (!C4.IsEqual(other.C4)) { return false; }
                if (!Mi1.IsEqual(other.Mi1)) { return false; }
                if (!Mi2.IsEqual(other.Mi2)) { return false; }
                if (!Mi3.IsEqual(other.Mi3)) { return false; }
                if (!Mi4.IsEqual(other.Mi4)) { return false; }

                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
