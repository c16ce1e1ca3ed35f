namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Whether an item is new or none.
	/// </summary>
	public enum ItemType
	{
		None,
		New,
	}
}
