using System.Windows.Data;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// Base of the converters of plain lengths; the derived class sets which length setting
	/// (Length, Size ...) it follows.
	/// </summary>
	[ValueConversion(typeof(double), typeof(string))]
	public class BaseLengthConverter : StraightConverter
	{
		public BaseLengthConverter()
		{
			Key = GALVENO.Units.UnitsEnum.Length;
		}
	}
}
