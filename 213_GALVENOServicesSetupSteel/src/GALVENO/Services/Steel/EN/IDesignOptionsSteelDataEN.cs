namespace GALVENO.Services.Steel.EN
{
	/// <summary>
	/// Design options of a steel member by EN 1993 (which checks run and with which settings).
	/// </summary>
	public interface IDesignOptionsSteelDataEN
	{
	}
}
