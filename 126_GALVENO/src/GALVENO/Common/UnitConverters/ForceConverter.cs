using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows and parses forces in the selected force unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class ForceConverter : StraightConverter
	{
		public ForceConverter()
		{
			Key = UnitsEnum.Force;
		}
	}
}
