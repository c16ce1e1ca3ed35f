namespace SyneLin.Connections
{
	/// <summary>
	/// A local axis of a member or cross-section.
	/// </summary>
	public enum Axis
	{
		X,
		Y,
		Z,
	}
}
