/*
 * Holds five numeric setup values, exposes them through properties that report changes, and reads
 * and writes them as XML alongside whatever the base SetupXValues class handles. ReadXElement and
 * WriteXElement use the same five element names, so an element written by one instance can be read
 * back into another. Equals compares the five values first and then defers to the base comparison,
 * while GetHashCode uses only the base.
 */
using System;
using System.Xml.Linq;
using GALVENO.Services;

namespace GALVENO.Services.Setup
{
    public class SetupTableDIN_7_103DE : SetupXValues
    {
        /// <summary>
        /// Defaults go to the private backing properties, not the public ones, so construction
        /// raises no change notification and does not call Modify.
        /// </summary>
        public SetupTableDIN_7_103DE() : base()
        {
            this.valueC30_37 = 4E06;
            this.valueC35_45 = 5E06;
            this.valueC40_50 = 5.5E06;
            this.valueC45_55 = 6E06;
            this.valueC40_60 = 6.5E06;
        }
        private double valueC30_37 { get; set; }
        private double valueC35_45 { get; set; }
        private double valueC40_50 { get; set; }
        private double valueC45_55 { get; set; }
        private double valueC40_60 { get; set; }

        /// <summary>
        /// Each public setter acts only when double.Equals reports a different value. It then
        /// notifies under the property's own name and calls Modify. Setting the same value again,
        /// including NaN over NaN, does nothing.
        /// </summary>
        public double ValueC30_37
        {
            get { return this.valueC30_37; }
            set
            {
                if (!value.Equals(this.valueC30_37))
                {
                    this.valueC30_37 = value;
                    this.NotifyPropertyChanged("ValueC30_37");
                    this.Modify();
                }
            }
        }
        public double ValueC35_45
        {
            get { return this.valueC35_45; }
            set
            {
                if (!value.Equals(this.valueC35_45))
                {
                    this.valueC35_45 = value;
                    this.NotifyPropertyChanged("ValueC35_45");
                    this.Modify();
                }
            }
        }
        public double ValueC40_50
        {
            get { return this.valueC40_50; }
            set
            {
                if (!value.Equals(this.valueC40_50))
                {
                    this.valueC40_50 = value;
                    this.NotifyPropertyChanged("ValueC40_50");
                    this.Modify();
                }
            }
        }
        public double ValueC45_55
        {
            get { return this.valueC45_55; }
            set
            {
                if (!value.Equals(this.valueC45_55))
                {
                    this.valueC45_55 = value;
                    this.NotifyPropertyChanged("ValueC45_55");
                    this.Modify();
                }
            }
        }
        public double ValueC40_60
        {
            get { return this.valueC40_60; }
            set
            {
                if (!value.Equals(this.valueC40_60))
                {
                    this.valueC40_60 = value;
                    this.NotifyPropertyChanged("ValueC40_60");
                    this.Modify();
                }
            }
        }

        public override void ReadXElement(XElement source, string customName = null)
        {
            // The base reads its part first, even when source is null; the null check below guards
            // only this class's five elements.
            base.ReadXElement(source, customName);

            if(source != null)
            {
                double valueParse;
                // Each of the five child elements must exist, because Value is read straight from
                // the Element result. Text that does not parse leaves the current value in place.
                // A parsed value goes through the public setter, so a differing value raises
                // notification and Modify.
                if(ParsingHelper.TryParse<double>(source.Element("ValueC30_37").Value, out valueParse))
                     this.ValueC30_37 = valueParse;
                     
                if(ParsingHelper.TryParse<double>(source.Element("ValueC35_45").Value, out valueParse))
                     this.ValueC35_45 = valueParse;
                     
                if(ParsingHelper.TryParse<double>(source.Element("ValueC40_50").Value, out valueParse))
                     this.ValueC40_50 = valueParse;
                     
                if (ParsingHelper.TryParse<double>(source.Element("ValueC45_55").Value, out valueParse))
                     this.ValueC45_55 = valueParse;
                     
                if(ParsingHelper.TryParse<double>(source.Element("ValueC40_60").Value, out valueParse))
                     this.ValueC40_60 = valueParse;
            }
        }

        public override XElement WriteXElement(string customName = null)
        {
            // The five values are appended after the base's content, under the same names
            // ReadXElement looks for.
            XElement listE = base.WriteXElement(customName);
            listE.Add(new XElement("ValueC30_37", this.ValueC30_37));
            listE.Add(new XElement("ValueC35_45", this.ValueC35_45));
            listE.Add(new XElement("ValueC40_50", this.ValueC40_50));
            listE.Add(new XElement("ValueC45_55", this.ValueC45_55));
            listE.Add(new XElement("ValueC40_60", this.ValueC40_60));

            return listE;
        }

        public override bool Equals(object o)
        {
            // For another instance of this type, IsEqual decides per value, and any mismatch
            // returns false. If all five match, or o is null or of another type, the result is
            // base.Equals.
            SetupTableDIN_7_103DE set = o as SetupTableDIN_7_103DE;
            if (set != null)
            {
                if (!this.valueC30_37.IsEqual(set.valueC30_37)) return false;
                if (!this.valueC35_45.IsEqual(set.valueC35_45)) return false;
                if (!this.valueC40_50.IsEqual(set.valueC40_50)) return false;
                if (!this.valueC45_55.IsEqual(set.valueC45_55)) return false;
                if (!this.valueC40_60.IsEqual(set.valueC40_60)) return false;

            }
            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            // Only the base hash is used, so instances that differ solely in the five values can
            // share a hash code.
            return base.GetHashCode();
        }
    }
}
