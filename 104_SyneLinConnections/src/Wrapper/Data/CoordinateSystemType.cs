namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of the coordinate system of an item.
	/// </summary>
	public enum CoordinateSystemType
	{
	}
}
