namespace GALVENO.Units.WPF.Controls
{
	/// <summary>
	/// How a value shown in a chosen unit is formatted.
	/// </summary>
	public enum UnitFormat
	{
		Decimal = 0,
		Fixed = 1,
		FixedOnScreen = 2,
		Exponential = 3,
		Rounded = 4,
	}
}
