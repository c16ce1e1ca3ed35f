using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows thicknesses in the selected thickness unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class ThicknessUnitConverter : StraightConverter
	{
		public ThicknessUnitConverter()
		{
			Key = UnitsEnum.Thickness;
		}
	}
}
