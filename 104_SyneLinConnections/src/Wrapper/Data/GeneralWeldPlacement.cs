namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Where a general weld is placed.
	/// </summary>
	public enum GeneralWeldPlacement
	{
	}
}
