/*
 * Derives from HeatTransferConverter and sets the inherited Key to
 * UnitsEnum.HeatTransferCoefficient in its constructor.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
    [ValueConversion(typeof(double), typeof(string))]
    public class HeatTransferCoefficientConverter : HeatTransferConverter
    {
        public HeatTransferCoefficientConverter()
        {
            Key = UnitsEnum.HeatTransferCoefficient;
        }
    }
}
