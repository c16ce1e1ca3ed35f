/*
 * Holds a 5 by 3 table of doubles, stored row by row in one 15-element array, and serves K and
 * Lambda from it for a structural system given as a TypeStructuralSystem. Column 0 gives K
 * directly. Columns 1 and 2 are the values Lambda pairs with reinforcement ratios 0.015 and 0.005
 * before passing both points to Tools.Interpolate. The Values property converts between the flat
 * array and a fresh two-dimensional copy, and the XML methods store the flat array as
 * space-separated text.
 */
using CI.Mathematics;
using GALVENO.Common;
using GALVENO.Mathematics;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.Ec2;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Xml.Linq;

namespace GALVENO.Services.Setup
{
    /// <summary>
    /// Table 7.4N
    /// </summary>
    [ComVisible(true)][Serializable]
    public class SetupTable74N : SetupXValues
    {
        /// <summary>
        /// Stored row by row: entry [r, c] sits at index 3*r + c, so row 1, column 0 is index 3,
        /// with default 1.3.
        /// </summary>
        double[] values = new double[]{1, 14, 20,
                                           1.3, 18, 26,
                                           1.5, 20, 30,
                                           1.2, 17, 24,
                                           0.4,  6,  8};


        public SetupTable74N() { }
        public SetupTable74N(double[,] values)
        {
            // Only indices [0..4, 0..2] are read, so the array must be at least 5 by 3; any extra
            // rows or columns are dropped.
            this.values = ConvertToOneDimension(values);
        }

        public double[,] Values
        {
            // Returns a new array on every read, so writing into the returned array does not
            // change the table; assign Values to change it.
            get { return ConvertToTwoDimension(values); }
            set
            {
                // There is no equality check here, so every assignment raises the notification and
                // calls Modify, even when the values are equal.
                double[] v = ConvertToOneDimension(value);

                values = v;
                NotifyPropertyChanged("Values");

                this.Modify();
            }
        }

        /// <summary>
        /// k For EC2 3.1.4
        /// </summary>
        public double K(GALVENO.Services.Concrete.Ec2.TypeStructuralSystem typeStructuralSystem)
        {
            // The enum value is cast to a row index, so only values 0 to 4 are in range; e.g. a
            // system with value 1 reads row 1, column 0, which is 1.3 by default.
            return Values[(int)typeStructuralSystem, 0];
        }
        /// <summary>
        /// lambda for EC2 3.1.4
        /// </summary>
        public double Lambda(GALVENO.Services.Concrete.Ec2.TypeStructuralSystem typeStructuralSystem, double ratioReinforcement)
        {
            // For row 0 the two points are (0.015, 14) and (0.005, 20).
            Point p1 = new Point(0.015, Values[(int)typeStructuralSystem, 1]);
            Point p2 = new Point(0.005, Values[(int)typeStructuralSystem, 2]); ;

            double lambda = Tools.Interpolate(p1, p2, ratioReinforcement, true);

            return lambda;
        }




        public override void ReadXElement(XElement source, string customName = null)
        {
            base.ReadXElement(source, customName);

            if (source != null)
            {
                XElement valuesElement = source.Element("Values");
                if (valuesElement != null && !string.IsNullOrEmpty(valuesElement.Value))
                {
                    // WriteXElement ends the text with a space, so 15 values split into 16 tokens;
                    // minLenght caps the loop at 15 and the empty last token is never read. A
                    // token that fails to parse keeps the current entry, and entries go into the
                    // array directly, without notification or Modify.
                    string[] valuesS = valuesElement.Value.Split(' ');

                    int minLenght = Math.Min(values.Length, valuesS.Length);

                    double temp;
                    for (int i = 0; i < minLenght; i++)
                    {
                        // double.TryParse here and the interpolated string in WriteXElement both
                        // use the current culture.
                        if (double.TryParse(valuesS[i], out temp))
                        {
                            values[i] = temp;
                        }
                    }
                }
            }
        }
        public override XElement WriteXElement(string customName = null)
        {
            // customName is passed on to the base element.
            XElement xElement = base.WriteXElement(customName);

            StringBuilder sb = new StringBuilder();
            values.ForEach(v => { sb.Append($"{v} "); });

            xElement.Add(new XElement("Values", sb.ToString()));

            return xElement;
        }

        private double[,] ConvertToTwoDimension(double[] v)
        {
            return new double[,] {  {  v[0],  v[1],  v[2] },
                                    {  v[3],  v[4],  v[5] },
                                    {  v[6],  v[7],  v[8] },
                                    {  v[9], v[10], v[11] },
                                    { v[12], v[13], v[14] }  };
        }
        private double[] ConvertToOneDimension(double[,] v)
        {
            return new double[] {   v[0,0], v[0,1], v[0,2],
                                    v[1,0], v[1,1], v[1,2],
                                    v[2,0], v[2,1], v[2,2],
                                    v[3,0], v[3,1], v[3,2],
                                    v[4,0], v[4,1], v[4,2]  };
        }


        public override bool Equals(object o)
        {
            SetupTable74N other = o as SetupTable74N;
            if (other != null)
            {
                // All 15 entries are compared one by one; a null argument or another type gives
                // false.
                if (!values[0].IsEqual(other.values[0])) { return false; }
                if (!values[1].IsEqual(other.values[1])) { return false; }
                if (!values[2].IsEqual(other.values[2])) { return false; }
                if (!values[3].IsEqual(other.values[3])) { return false; }
                if (!values[4].IsEqual(other.values[4])) { return false; }
                if (!values[5].IsEqual(other.values[5])) { return false; }
                if (!values[6].IsEqual(other.values[6])) { return false; }
                if (!values[7].IsEqual(other.values[7])) { return false; }
                if (!values[8].IsEqual(other.values[8])) { return false; }
                if (!values[9].IsEqual(other.values[9])) { return false; }
                if (!values[10].IsEqual(other.values[10])) { return false; }
                if (!values[11].IsEqual(other.values[11])) { return false; }
                if (!values[12].IsEqual(other.values[12])) { return false; }
                if (!values[13].IsEqual(other.values[13])) { return false; }
                if (!values[14].IsEqual(other.values[14])) { return false; }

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
