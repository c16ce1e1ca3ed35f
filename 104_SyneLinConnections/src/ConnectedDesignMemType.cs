namespace SyneLin.Connections
{
	/// <summary>
	/// Type of design member a criterion of a topology requires.
	/// </summary>
	public enum ConnectedDesignMemType
	{
		AllTypes,
	}

	/// <summary>
	/// Additional flags a design member of a topology must have.
	/// </summary>
	public enum ConnectedDesignMemFlags
	{
		AllTypes,
	}
}
