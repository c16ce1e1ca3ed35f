using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows strains in the selected coefficient unit (e.g. 1e-4).
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class StrainConverter : StraightConverter
	{
		public StrainConverter()
		{
			Key = UnitsEnum.Coeff;
		}
	}
}
