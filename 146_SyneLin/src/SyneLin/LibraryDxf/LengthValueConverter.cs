/*
 * Converts lengths between metres and a chosen DXF insertion unit, using a metres-per-unit factor
 * kept in step with Unit. Convert multiplies a value in the unit by the factor to get metres.
 * ConvertBack divides metres by the factor to get the unit.
 */
using System;
using System.Runtime.Serialization;

namespace SyneLin.LibraryDxf
{
    [DataContract]
    public class LengthValueConverter
    {
        /// <summary>
        /// Metres per unit. The value 1 matches the Meter default, which the field initializer sets
        /// without going through the setter.
        /// </summary>
        private double myKoef = 1;
        private DXFLib.DXFHeader.InsertionUnit myUnit = DXFLib.DXFHeader.InsertionUnit.Meter;

        [DataMember]
        public DXFLib.DXFHeader.InsertionUnit Unit
        {
            get
            {
                return myUnit;
            }

            // Setting the unit recomputes the factor. Meter and any unit without a case fall to
            // the default of 1, so they are treated as metres.
            set
            {
                myUnit = value;
                switch (value)
                {
                    case DXFLib.DXFHeader.InsertionUnit.Angstrom: myKoef = 1e-10; break;
                    case DXFLib.DXFHeader.InsertionUnit.Nanometer: myKoef = 1e-9; break;
                    case DXFLib.DXFHeader.InsertionUnit.Micron: myKoef = 1e-6; break;
                    case DXFLib.DXFHeader.InsertionUnit.Millimeter: myKoef = 1e-3; break;
                    case DXFLib.DXFHeader.InsertionUnit.Centimeter: myKoef = 1e-2; break;
                    case DXFLib.DXFHeader.InsertionUnit.Decimeter: myKoef = 1e-1; break;
                    case DXFLib.DXFHeader.InsertionUnit.Unitless: myKoef = 1; break;
                    case DXFLib.DXFHeader.InsertionUnit.Decameter: myKoef = 10; break;
                    case DXFLib.DXFHeader.InsertionUnit.Hectometer: myKoef = 1e+2; break;
                    case DXFLib.DXFHeader.InsertionUnit.Kilometer: myKoef = 1e+3; break;
                    case DXFLib.DXFHeader.InsertionUnit.Gigameter: myKoef = 1e+9; break;
                    case DXFLib.DXFHeader.InsertionUnit.Microinch: myKoef = 2.54e-8; break;
                    case DXFLib.DXFHeader.InsertionUnit.Mils: myKoef = 2.54e-5; break;
                    case DXFLib.DXFHeader.InsertionUnit.Inch: myKoef = 0.0254001; break;
                    // Foot is 12*0.0254 = 0.3048 m.
                    case DXFLib.DXFHeader.InsertionUnit.Foot: myKoef = 12 * 2.54e-2; break;
                    case DXFLib.DXFHeader.InsertionUnit.Yard: myKoef = 36 * 2.54e-2; break;
                    case DXFLib.DXFHeader.InsertionUnit.Mile: myKoef = 1760 * 36 * 2.54e-2; break;
                    case DXFLib.DXFHeader.InsertionUnit.LightYear: myKoef = 9.460528e+15; break;
                    case DXFLib.DXFHeader.InsertionUnit.Parsec: myKoef = 3.085678e+16; break;
                    case DXFLib.DXFHeader.InsertionUnit.AstronomicalUnit: myKoef = 1.495979e+11; break;
                    default: myKoef = 1; break;
                }
            }
        }

        public double Convert(double value)
        {
            return value * myKoef;
        }

        /// <summary>
        /// With Millimeter, ConvertBack(0.25) = 0.25/0.001 = 250.
        /// </summary>
        public double ConvertBack(double value)
        {
            return value / myKoef;
        }
    }
}
