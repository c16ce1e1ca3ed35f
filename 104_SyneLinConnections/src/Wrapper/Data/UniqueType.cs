namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Special kind of an item (top of steel ...).
	/// </summary>
	public enum UniqueType
	{
		TopOfSteel,
		TopOfSteelCleat,
	}
}
