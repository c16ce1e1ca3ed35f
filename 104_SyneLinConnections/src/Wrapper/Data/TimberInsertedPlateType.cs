namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Kind of a plate inserted into timber.
	/// </summary>
	public enum TimberInsertedPlateType
	{
	}
}
