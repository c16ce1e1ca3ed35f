namespace SyneLin.OpenModel.Parameters
{
	/// <summary>
	/// What the position of a connection item is measured from.
	/// </summary>
	public enum PositionRelatedTo
	{
		Center,
		Bot,
		FromBegin,
		Distance,
		Bolt,
		ToPlate,
		ToStiffener,
	}
}
