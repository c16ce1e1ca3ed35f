/*
 * Sets the Key of its StraightConverter base to UnitsEnum.Coeff when constructed.
 */
using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	[ValueConversion(typeof(double), typeof(string))]
	public class CoeffConverter : StraightConverter
	{
		public CoeffConverter()
		{
			Key = UnitsEnum.Coeff;
		}	
	}
}
