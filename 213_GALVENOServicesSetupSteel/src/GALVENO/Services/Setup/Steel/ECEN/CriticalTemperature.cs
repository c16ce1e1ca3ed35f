namespace GALVENO.Services.Setup.Steel.ECEN
{
	/// <summary>
	/// How the critical temperature of a steel member in fire is found.
	/// </summary>
	public enum CriticalTemperature
	{
		Method_1,
	}
}
