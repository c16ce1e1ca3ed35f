namespace GALVENO.Services.Setup.Steel.ECEN
{
	/// <summary>
	/// Temperature-time curve of the fire a steel member is designed for.
	/// </summary>
	public enum TemperatureCurve
	{
		Standard,
	}
}
