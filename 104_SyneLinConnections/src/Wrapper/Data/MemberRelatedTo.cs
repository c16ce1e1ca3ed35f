namespace SyneLin.Connections.Data
{
	/// <summary>
	/// What a member item is related to.
	/// </summary>
	public enum MemberRelatedTo
	{
		Joint,
	}
}
