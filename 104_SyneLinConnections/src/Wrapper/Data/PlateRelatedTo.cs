namespace SyneLin.Connections.Data
{
	/// <summary>
	/// What a plate item is related to.
	/// </summary>
	public enum PlateRelatedTo
	{
	}
}
