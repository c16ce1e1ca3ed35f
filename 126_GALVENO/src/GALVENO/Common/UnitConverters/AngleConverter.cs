using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Angle metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class AngleConverter : StraightConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AngleConverter"/> class.
        /// </summary>
        public AngleConverter()
        {
            // Uses plain unit conversion from StraightConverter with no power applied. The Angle
            // unit setting supplies both the factor and the decimals.
            Key = GALVENO.Units.UnitsEnum.Angle;
        }
    }
}
