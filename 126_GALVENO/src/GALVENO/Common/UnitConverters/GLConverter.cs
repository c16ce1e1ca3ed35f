using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    /// <summary>
    /// Converter for Length metric.
    /// </summary>
    [ValueConversion(typeof(double), typeof(string))]
    public class GLConverter : BaseLengthConverter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GLConverter"/> class.
        /// </summary>
        public GLConverter()
        {
            // Uses the Size unit setting, not Length, even though the class describes a length.
            Key = GALVENO.Units.UnitsEnum.Size;
        }
    }
}
