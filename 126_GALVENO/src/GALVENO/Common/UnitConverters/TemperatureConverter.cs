/*
 * Sets the Key of its StraightConverter base to UnitsEnum.Temperature when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class TemperatureConverter : StraightConverter
	{
		public TemperatureConverter()
		{
			Key = UnitsEnum.Temperature;
		}	
	}
}
