using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows thermal conductivities in the selected thermal conductivity unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class ThermalConductivityConverter : StraightConverter
	{
		public ThermalConductivityConverter()
		{
			Key = UnitsEnum.ThermalConductivity;
		}
	}
}
