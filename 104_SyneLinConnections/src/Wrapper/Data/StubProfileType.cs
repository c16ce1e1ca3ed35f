namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of the profile of a stub.
	/// </summary>
	public enum StubProfileType
	{
	}
}
