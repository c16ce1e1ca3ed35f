namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a reference point is made from planes.
	/// </summary>
	public enum ReferencePointByPlanes
	{
	}
}
