namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of the connectors of a grid.
	/// </summary>
	public enum Fastener
	{
		Bolt,
		Anchor,
		Contact,
	}
}
