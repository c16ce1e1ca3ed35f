namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How an item's position is defined.
	/// </summary>
	public enum DefinedBy
	{
		CoordSys,
	}
}
