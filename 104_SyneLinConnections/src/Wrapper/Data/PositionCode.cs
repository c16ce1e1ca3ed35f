namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Where an item stands on its part: on one side, on both, in the centre or at a custom place.
	/// </summary>
	public enum PositionCode
	{
		LeftSide,
		RightSide,
		BothSides,
		Center,
		Custom,
	}
}
