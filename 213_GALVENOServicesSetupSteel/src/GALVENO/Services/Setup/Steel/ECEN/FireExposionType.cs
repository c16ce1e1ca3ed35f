namespace GALVENO.Services.Setup.Steel.ECEN
{
	/// <summary>
	/// From how many sides a steel member is exposed to fire.
	/// </summary>
	public enum FireExposionType
	{
		OneSide,
	}
}
