namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How a plate is adjusted.
	/// </summary>
	public enum PlateAdjustmentType
	{
	}
}
