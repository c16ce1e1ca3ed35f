/*
 * Sets the Key of its StraightConverter base to UnitsEnum.Stress when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class StressConverter : StraightConverter
	{
		public StressConverter()
		{
			Key = UnitsEnum.Stress;
		}	
	}
}
