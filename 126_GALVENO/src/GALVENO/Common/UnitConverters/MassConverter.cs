/*
 * Sets the Key of its StraightConverter base to UnitsEnum.Mass when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class MassConverter : StraightConverter
	{
		public MassConverter()
		{
			Key = UnitsEnum.Mass;
		}	
	}
}
