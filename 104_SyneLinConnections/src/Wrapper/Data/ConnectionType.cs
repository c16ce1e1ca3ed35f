namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a plate is connected: bolted, welded, hybrid or not.
	/// </summary>
	public enum ConnectionType
	{
		NotConnected,
		Bolted,
		Welded,
		Hybrid,
		EndPlatePlate,
	}
}
