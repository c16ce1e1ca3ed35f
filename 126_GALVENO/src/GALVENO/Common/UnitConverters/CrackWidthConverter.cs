using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows crack widths in the selected small size unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class CrackWidthConverter : StraightConverter
	{
		public CrackWidthConverter()
		{
			Key = UnitsEnum.SizeSmall;
		}
	}
}
