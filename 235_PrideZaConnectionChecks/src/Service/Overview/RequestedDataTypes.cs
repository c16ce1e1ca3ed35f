namespace PrideZa.ConnectionChecks.Service.Overview
{
	/// <summary>
	/// Which data of a connection in the project have been read into memory (the store's
	/// ProjItemConnectionData keeps it as its InitializedState; no file names its values yet).
	/// </summary>
	public enum RequestedDataTypes
	{
	}
}
