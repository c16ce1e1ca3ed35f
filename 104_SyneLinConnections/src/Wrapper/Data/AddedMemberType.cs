namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of an added member.
	/// </summary>
	public enum AddedMemberType
	{
	}
}
