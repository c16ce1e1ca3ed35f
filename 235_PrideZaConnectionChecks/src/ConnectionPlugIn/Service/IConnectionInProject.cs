namespace PrideZa.ConnectionChecks.ConnectionPlugIn.Service
{
	/// <summary>
	/// A connection of the project handed to the hidden connection calculation (the store's
	/// IConnHiddenCalcService calculates it, reads its model and its data; no file names its members).
	/// </summary>
	public interface IConnectionInProject
	{
	}
}
