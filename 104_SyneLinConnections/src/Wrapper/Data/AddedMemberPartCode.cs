namespace SyneLin.Connections.Data
{
	/// <summary>
	/// End of a member an added member is set at.
	/// </summary>
	public enum AddedMemberPartCode
	{
		None,
		Begin,
		End,
	}
}
