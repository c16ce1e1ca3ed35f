namespace SyneLin.Connections.Data
{
	/// <summary>
	/// What an item is connected to: an existing plate, a new one or the part inside.
	/// </summary>
	public enum ConnectedToType
	{
		ExistingPlate,
		CreateNew,
		Internal,
	}
}
