namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a cleat is connected.
	/// </summary>
	public enum CleatConnectionType
	{
		Bolted,
		BoltedToConnectedMember,
		WeldedToConnectedMember,
	}
}
