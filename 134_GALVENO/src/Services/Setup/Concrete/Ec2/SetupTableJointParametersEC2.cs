/*
 * Stores four C and four Mi coefficients, one pair for each of the corner column, peripheral
 * column, internal and supporting edge beam joint types, with defaults set in the constructor. The
 * properties raise change notification and call Modify only when a value actually changes.
 * ReadXElement writes through those properties, so loading marks changed values the same way an
 * edit does. WriteXElement emits the eight values as child elements under the names ReadXElement
 * reads back, and Equals compares the eight fields.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace GALVENO.Services.Setup.Concrete.Ec2
{
    /// <summary>
    /// Table 9.1 095
    /// </summary>
    [ComVisible(true)]
    [Serializable]
    public class SetupTableJointParametersEc2 : SetupXValues
    {
        /// <summary>
        /// c1 to c4 hold C for corner column, peripheral column, internal and supporting edge beam,
        /// in that order, as C maps them; mi1 to mi4 follow the same order for Mi.
        /// </summary>
        private double c1;
        private double c2;
        private double c3;
        private double c4;
        private double mi1;
        private double mi2;
        private double mi3;
        private double mi4;
        public SetupTableJointParametersEc2()
        {
            c1 = 0.1;
            c2 = 0.2;
            c3 = 0.4;
            c4 = 0.5;
            mi1 = 0.5;
            mi2 = 0.6;
            mi3 = 0.7;
            mi4 = 0.9;
        }

        public double C1
        {
            get { return c1; }
            set
            {
                // double.Equals compares exactly, so assigning the same value does nothing; NaN
                // counts as equal to NaN, so setting NaN twice raises only one notification.
                if (!value.Equals(c1))
                {
                    // The field is stored before NotifyPropertyChanged so that listeners reading
                    // C1 see the new value; Modify runs last.
                    c1 = value;
                    NotifyPropertyChanged("C1");

                    this.Modify();
                }
            }
        }
        public double C2
        {
            get { return c2; }
            set
            {
                if (!value.Equals(c2))
                {
                    c2 = value;
                    NotifyPropertyChanged("C2");
                    this.Modify();
                }
            }
        }
        public double C3
        {
            get { return c3; }
            set
            {
                if (!value.Equals(c3))
                {
                    c3 = value;
                    NotifyPropertyChanged("C3");
                    this.Modify();
                }
            }
        }
        public double C4
        {
            get { return c4; }
            set
            {
                if (!value.Equals(c4))
                {
                    c4 = value;
                    NotifyPropertyChanged("C4");
                    this.Modify();
                }
            }
        }

        public double Mi1
        {
            get { return mi1; }
            set
            {
                if (!value.Equals(mi1))
                {
                    mi1 = value;
                    NotifyPropertyChanged("Mi1");

                    this.Modify();
                }
            }
        }
        public double Mi2
        {
            get { return mi2; }
            set
            {
                if (!value.Equals(mi2))
                {
                    mi2 = value;
                    NotifyPropertyChanged("Mi2");
                    this.Modify();
                }
            }
        }
        public double Mi3
        {
            get { return mi3; }
            set
            {
                if (!value.Equals(mi3))
                {
                    mi3 = value;
                    NotifyPropertyChanged("Mi3");

                    this.Modify();
                }
            }
        }
        public double Mi4
        {
            get { return mi4; }
            set
            {
                if (!value.Equals(mi4))
                {
                    mi4 = value;
                    NotifyPropertyChanged("Mi4");
                    this.Modify();
                }
            }
        }

        public double C(CssJointType type)
        {
            // Any other CssJointType value falls through to 0; e.g. C(CssJointType.Internal) gives
            // c3, which is 0.4 by default.
            if (type == CssJointType.CornerColumn) { return c1; }
            if (type == CssJointType.PeripheralColumn) { return c2; }
            if (type == CssJointType.Internal) { return c3; }
            if (type == CssJointType.SupportingEdgeBeam) { return c4; }
            return 0;
        }
        public double Mi(CssJointType type)
        {
            // Uses the same type-to-field order as C, so Mi(CssJointType.CornerColumn) gives mi1,
            // 0.5 by default, and an unmatched type gives 0.
            if (type == CssJointType.CornerColumn) { return mi1; }
            if (type == CssJointType.PeripheralColumn) { return mi2; }
            if (type == CssJointType.Internal) { return mi3; }
            if (type == CssJointType.SupportingEdgeBeam) { return mi4; }
            return 0;
        }


        public override void ReadXElement(XElement source, string customName = null)
        {
            base.ReadXElement(source, customName);
            // base.ReadXElement has already run with the same source; with a null source none of
            // the eight values change here.
            if (source != null)
            {
                double tempDouble;

                // Every child element is read directly, so source must contain all eight. A text
                // that ParsingHelper cannot parse keeps the current value, and a parsed one goes
                // through the setter, which may raise notification and call Modify.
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

            // customName is passed on to the base element.
            XElement temp = base.WriteXElement(customName);

            // The element names match those read in ReadXElement, so a written element reads back
            // into the same eight values.
            temp.Add(new XElement("C1", C1));
            temp.Add(new XElement("C2", C2));
            temp.Add(new XElement("C3", C3));
            temp.Add(new XElement("C4", C4));

            temp.Add(new XElement("Mi1", Mi1));
            temp.Add(new XElement("Mi2", Mi2));
            temp.Add(new XElement("Mi3", Mi3));
            temp.Add(new XElement("Mi4", Mi4));

            return temp;
        }


        public override bool Equals(object o)
        {
            SetupTableJointParametersEc2 other = o as SetupTableJointParametersEc2;
            if (other != null)
            {
                // Compares the private fields of both objects, so any
                // SetupTableJointParametersEc2, including a derived table, can compare equal when
                // its eight values match; a null argument or another type gives false.
                if (!c1.IsEqual(other.c1)) { return false; }
                if (!c2.IsEqual(other.c2)) { return false; }
                if (!c3.IsEqual(other.c3)) { return false; }
                if (!c4.IsEqual(other.c4)) { return false; }
                if (!mi1.IsEqual(other.mi1)) { return false; }
                if (!mi2.IsEqual(other.mi2)) { return false; }
                if (!mi3.IsEqual(other.mi3)) { return false; }
                if (!mi4.IsEqual(other.mi4)) { return false; }

                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// A new table with the default values of the code (each setup gets its own table).
        /// </summary>
        public static SetupTableJointParametersEc2 Default()
        {
            return new SetupTableJointParametersEc2();
        }
    }
}
