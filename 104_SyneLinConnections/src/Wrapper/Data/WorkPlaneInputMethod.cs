namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a work plane is given.
	/// </summary>
	public enum WorkPlaneInputMethod
	{
		ByNormalVector,
	}
}
