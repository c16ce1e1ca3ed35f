namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Which plate of a member is meant.
	/// </summary>
	public enum PlateIndexOfMember
	{
	}
}
