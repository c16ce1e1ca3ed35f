namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of the notch of a gusset.
	/// </summary>
	public enum GussetNotchType
	{
	}
}
