namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How the geometry of a tendon is merged with the members it lies in.
	/// </summary>
	public enum MergingGeometryType
	{
		NotMerged,
		TwoPoints,
		PolyLine,
		AsPolygon,
		None,
		Merged,
		Full,
		GeometryOnly,
	}
}
