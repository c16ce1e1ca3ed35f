namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Side of a plate an item is placed on.
	/// </summary>
	public enum PlateSideCode
	{
		UpperSide,
		LowerSide,
		BothSides,
		Center,
	}
}
