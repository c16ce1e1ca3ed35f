namespace SyneLin.Connections.Data
{
	/// <summary>
	/// What a timber item is connected to.
	/// </summary>
	public enum TimberConnectedToType
	{
	}
}
