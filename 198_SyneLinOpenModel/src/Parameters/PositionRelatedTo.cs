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

namespace SyneLin.OpenModel.Parameters
{
	/// <summary>
	/// Layout of a grid of connectors (bolts, anchors, studs).
	/// </summary>
	public enum ConnectorGridType
	{
		Exterior,
		ExteriorFirst,
		ExteriorLast,
		Interior,
		LeftRight,
		Cross,
		DoubleConnector,
		SingleConnectors2X,
		MultiConnectors2X,
	}
}
