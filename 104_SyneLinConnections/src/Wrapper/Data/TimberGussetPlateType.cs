namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of a timber gusset plate.
	/// </summary>
	public enum TimberGussetPlateType
	{
	}
}
