using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows and parses bending moments in the selected moment unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class BendMomentConverter : StraightConverter
	{
		public BendMomentConverter()
		{
			Key = UnitsEnum.BendMoment;
		}
	}
}
