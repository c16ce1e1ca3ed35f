// Stands in for DXFLib's DXFHeader: the drawing units ($INSUNITS) a DXF file is written in, with
// the codes the DXF format gives them.
namespace DXFLib
{
    public class DXFHeader
    {
        public enum InsertionUnit
        {
            Unitless = 0,
            Inch = 1,
            Foot = 2,
            Mile = 3,
            Millimeter = 4,
            Centimeter = 5,
            Meter = 6,
            Kilometer = 7,
            Microinch = 8,
            Mils = 9,
            Yard = 10,
            Angstrom = 11,
            Nanometer = 12,
            Micron = 13,
            Decimeter = 14,
            Decameter = 15,
            Hectometer = 16,
            Gigameter = 17,
            AstronomicalUnit = 18,
            LightYear = 19,
            Parsec = 20,
        }

        public InsertionUnit InsertionUnits { get; set; }
    }
}
