using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Shows and parses heat transfer values in the selected heat transfer unit.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class HeatTransferConverter : StraightConverter
	{
		public HeatTransferConverter()
		{
			Key = GALVENO.Units.UnitsEnum.HeatTransfer;
		}
	}
}
