namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Orientation of an item.
	/// </summary>
	public enum ItemOrientation
	{
	}
}
