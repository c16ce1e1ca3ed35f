using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows check values (utilisation ratios) in the selected coefficient unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class CheckValueConverter : StraightConverter
	{
		public CheckValueConverter()
		{
			Key = UnitsEnum.Coeff;
		}
	}
}
