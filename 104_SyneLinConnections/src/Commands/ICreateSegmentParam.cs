namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the command that creates a member segment (its properties are the
	/// IBeamProperties its implementations also give).
	/// </summary>
	public interface ICreateSegmentParam
	{
		string Name { get; set; }
	}
}
