namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Which part of a member (its begin or end, front or back) a cut applies to.
	/// </summary>
	public enum CutPart
	{
		Begin,
		End,
		Front,
		Back,
	}
}
