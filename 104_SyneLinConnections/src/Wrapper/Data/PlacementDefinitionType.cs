namespace SyneLin.Connections.Data
{
	/// <summary>
	/// How the placement (coordinate system) of an added item is defined.
	/// </summary>
	public enum PlacementDefinitionType
	{
		Lcs,
		DirectionVector,
		DirVectorLCSZVector,
		OrientationLinePointZ,
		RotationsOfX,
	}
}
