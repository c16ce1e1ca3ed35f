using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Line metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class PLConverter : BaseLengthConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PLConverter"/> class.
        /// </summary>
        public PLConverter()
        {
            // Uses the Length unit setting, with scaling and formatting inherited from
            // BaseLengthConverter.
            Key = GALVENO.Units.UnitsEnum.Length;
        }
    }
}
