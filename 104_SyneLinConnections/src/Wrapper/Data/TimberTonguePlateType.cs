namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of a timber tongue plate.
	/// </summary>
	public enum TimberTonguePlateType
	{
	}
}
