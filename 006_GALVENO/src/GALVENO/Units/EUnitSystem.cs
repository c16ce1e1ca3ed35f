namespace GALVENO.Units
{
	/// <summary>
	/// System of units a library table or a settings template is written in. Names set equal to
	/// another are other names callers use for the same system.
	/// </summary>
	public enum EUnitSystem
	{
		Unassigned = 0,
		Undefined = Unassigned,
		SI = 1,
		International = SI,
		Metric = 2,
		METRIC = Metric,
		Imperial = 3,
		IMPERIAL = Imperial,
	}
}
