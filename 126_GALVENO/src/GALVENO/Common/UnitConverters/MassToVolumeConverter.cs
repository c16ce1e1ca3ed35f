using GALVENO.Units;
using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows masses per volume (densities of mass) in the selected density unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class MassToVolumeConverter : StraightConverter
	{
		public MassToVolumeConverter()
		{
			Key = UnitsEnum.DensityOfMass;
		}
	}
}
