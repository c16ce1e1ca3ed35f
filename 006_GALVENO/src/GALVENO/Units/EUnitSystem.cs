namespace GALVENO.Units
{
	/// <summary>
	/// Unit system a settings object or template was made for. Names set equal to another are other
	/// names callers use for the same system.
	/// </summary>
	public enum EUnitSystem
	{
		Undefined = 0,
		Unassigned = Undefined,
		SI = 1,
		Metric = SI,
		METRIC = SI,
		International = SI,
		Imperial = 2,
		IMPERIAL = Imperial,
	}
}
