namespace GALVENO.Units
{
	/// <summary>
	/// Unit system a settings object or template was made for. Names set equal to another are other
	/// names callers use for the same system. Metric stands apart from SI: the settings factories
	/// take both (SI and Metric give the same defaults) and name the templates Metric.
	/// </summary>
	public enum EUnitSystem
	{
		Undefined = 0,
		Unassigned = Undefined,
		SI = 1,
		International = SI,
		Imperial = 2,
		IMPERIAL = Imperial,
		Metric = 3,
		METRIC = Metric,
	}
}
