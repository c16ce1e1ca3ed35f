namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// System a unit belongs to, used to filter the units offered.
	/// </summary>
	public enum UnitSystem
	{
		Metric,
		Imperial
	}
}
