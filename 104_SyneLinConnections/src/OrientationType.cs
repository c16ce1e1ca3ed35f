namespace SyneLin.Connections
{
	/// <summary>
	/// Axis of the global system that the main beam of a topology lies along.
	/// </summary>
	public enum OrientationType
	{
		GlobalX,
		GlobalY,
		GlobalZ,
	}
}
