namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How an added member is defined.
	/// </summary>
	public enum DefineBy
	{
	}
}
