/*
 * Sets the Key of its StraightConverter base to UnitsEnum.RelativeHumidity when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class RelativeHumidityConverter : StraightConverter
	{
		public RelativeHumidityConverter()
		{
			Key = UnitsEnum.RelativeHumidity;
		}	
	}
}
