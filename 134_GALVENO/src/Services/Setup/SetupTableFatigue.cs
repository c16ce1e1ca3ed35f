using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace GALVENO.Services.Setup
{
    /// <summary>
    /// Table 6.3N of EN 1992-1-1: parameters of the S-N curves of reinforcing steel, one row per
    /// kind of reinforcement (0 straight and bent bars, 1 welded bars and wire fabrics, 2 splicing
    /// devices); columns N*, k1, k2, the stress range at N* cycles [Pa].
    /// </summary>
    [Serializable]
    public class SetupTableFat63N : SetupTableFatigueSN
    {
        public SetupTableFat63N() : base(new double[,] {
            { 1e6, 5, 9, 162.5e6 },
            { 1e7, 3, 5, 58.5e6 },
            { 1e7, 3, 5, 35e6 } })
        { }

        public static SetupTableFat63N Default()
        {
            return new SetupTableFat63N();
        }
    }

    /// <summary>
    /// Table 6.4N of EN 1992-1-1: parameters of the S-N curves of prestressing steel, one row per
    /// kind (0 pre-tensioning, 1 single strands in plastic ducts, 2 straight or curved tendons in
    /// plastic ducts, 3 curved tendons in steel ducts, 4 splicing devices); columns N*, k1, k2, the
    /// stress range at N* cycles [Pa].
    /// </summary>
    [Serializable]
    public class SetupTableFat64N : SetupTableFatigueSN
    {
        public SetupTableFat64N() : base(new double[,] {
            { 1e6, 5, 9, 185e6 },
            { 1e6, 5, 9, 185e6 },
            { 1e6, 5, 10, 150e6 },
            { 1e6, 5, 7, 120e6 },
            { 1e6, 5, 5, 80e6 } })
        { }

        public static SetupTableFat64N Default()
        {
            return new SetupTableFat64N();
        }
    }

    /// <summary>
    /// A table of S-N curve parameters (rows of N*, k1, k2 and the stress range at N*).
    /// </summary>
    [Serializable]
    public abstract class SetupTableFatigueSN : SetupXValues
    {
        private double[,] values;

        protected SetupTableFatigueSN(double[,] values)
        {
            this.values = values;
        }

        /// <summary>
        /// A copy of the table; a new table is set as a whole.
        /// </summary>
        public double[,] Values
        {
            get { return (double[,])values.Clone(); }
            set
            {
                values = (double[,])value.Clone();
                NotifyPropertyChanged("Values");
                Modify();
            }
        }

        public int RowCount => values.GetLength(0);

        public double NStar(int row) => values[row, 0];
        public double K1(int row) => values[row, 1];
        public double K2(int row) => values[row, 2];
        public double DeltaSigmaRsk(int row) => values[row, 3];

        public override void ReadXElement(XElement source, string customName = null)
        {
            base.ReadXElement(source, customName);
            XElement valuesElement = source?.Element("Values");
            if (valuesElement == null || string.IsNullOrEmpty(valuesElement.Value))
                return;

            string[] texts = valuesElement.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int columns = values.GetLength(1);
            for (int i = 0; i < Math.Min(texts.Length, values.Length); i++)
            {
                double v;
                if (ParsingHelper.TryParse(texts[i], out v))
                    values[i / columns, i % columns] = v;
            }
        }

        public override XElement WriteXElement(string customName = null)
        {
            XElement element = base.WriteXElement(customName);
            element.Add(new XElement("Values", string.Join(" ", values.Cast<double>().Select(v => v.ToString("R", CultureInfo.InvariantCulture)))));
            return element;
        }

        public override bool Equals(object o)
        {
            var other = o as SetupTableFatigueSN;
            if (other == null || other.GetType() != GetType() || other.values.Length != values.Length)
                return false;
            return values.Cast<double>().Zip(other.values.Cast<double>(), (a, b) => a.IsEqual(b)).All(x => x);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
