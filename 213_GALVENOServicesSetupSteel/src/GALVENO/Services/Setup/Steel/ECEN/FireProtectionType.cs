namespace GALVENO.Services.Setup.Steel.ECEN
{
	/// <summary>
	/// Fire protection of a steel member.
	/// </summary>
	public enum FireProtectionType
	{
		Unprotected,
	}
}
