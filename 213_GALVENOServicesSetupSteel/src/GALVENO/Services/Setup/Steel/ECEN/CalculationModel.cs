namespace GALVENO.Services.Setup.Steel.ECEN
{
	/// <summary>
	/// Model of the fire design of a steel member by EN 1993-1-2.
	/// </summary>
	public enum CalculationModel
	{
		Simplified,
	}
}
