namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a polar grid of connectors is given.
	/// </summary>
	public enum PolarInputType
	{
	}
}
