namespace GALVENO.Services.Steel
{
	/// <summary>
	/// Report options of the steel member checks.
	/// </summary>
	public interface ISteelReportSetup
	{
	}
}
