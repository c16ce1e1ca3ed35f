namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// The tasks of the connection export service's transactions (the first part of a transaction
	/// id, see TaskTable): the connection points, the steel results' combination settings.
	/// </summary>
	public enum TaskIdent
	{
		connectionProperty,
		steelResults,
	}

	/// <summary>
	/// The names of the record types of the service's data (registered in TypeTable by these
	/// names).
	/// </summary>
	public enum TypeIdent
	{
		ConnectionPoints,
		CombiSettingsDataConnection,
	}
}
