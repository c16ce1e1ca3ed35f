using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows reinforcement ratios in the selected coefficient unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class ReinfRatioConverter : StraightConverter
	{
		public ReinfRatioConverter()
		{
			Key = UnitsEnum.Coeff;
		}
	}
}
