/*
 * Sets the Key of its StraightConverter base to UnitsEnum.ShortTime when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class ShortTimeConverter : StraightConverter
	{
		public ShortTimeConverter()
		{
			Key = UnitsEnum.ShortTime;
		}	
	}
}
