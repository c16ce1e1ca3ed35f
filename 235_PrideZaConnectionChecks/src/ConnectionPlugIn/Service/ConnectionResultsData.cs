namespace PrideZa.ConnectionChecks.ConnectionPlugIn.Service
{
	/// <summary>
	/// Results of a hidden connection calculation (IConnHiddenCalcService.CalculateAsync; no file
	/// names its members).
	/// </summary>
	public class ConnectionResultsData
	{
	}
}
