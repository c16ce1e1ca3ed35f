/*
 * Sets the Key of its StraightConverter base to UnitsEnum.Time when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class TimeConverter : StraightConverter
	{
		public TimeConverter()
		{
			Key = UnitsEnum.Time;
		}	
	}
}
