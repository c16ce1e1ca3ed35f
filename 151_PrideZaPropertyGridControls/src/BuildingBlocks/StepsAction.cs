namespace PrideZa.PropertyGrid.Controls.BuildingBlocks
{
	/// <summary>
	/// The direction of a step asked of a number box (keys, mouse wheel, up/down buttons).
	/// </summary>
	public enum StepsAction
	{
		Increase,
		Decrease
	}
}
