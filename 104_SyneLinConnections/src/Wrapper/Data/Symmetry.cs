namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Symmetry of a row or column of connectors.
	/// </summary>
	public enum Symmetry
	{
		Symmetric,
	}
}
