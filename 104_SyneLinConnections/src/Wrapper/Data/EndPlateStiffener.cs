namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stiffener of an end plate.
	/// </summary>
	public enum EndPlateStiffener
	{
	}
}
