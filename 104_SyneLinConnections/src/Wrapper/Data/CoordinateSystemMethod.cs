namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How the coordinate system of a connector grid is defined.
	/// </summary>
	public enum CoordinateSystemMethod
	{
	}
}
