namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of a tongue plate.
	/// </summary>
	public enum TongueType
	{
	}
}
