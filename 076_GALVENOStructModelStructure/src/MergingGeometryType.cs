namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// How the final geometry of a tendon is made of its source and reference geometry. There are
	/// two ways, which the files of different versions name differently: the whole tendon curve
	/// carried along the reference curve, piece by reference segment (NotMerged; the bonded tendon
	/// names it TwoPoints, the prestress services Full and None), and one polygon of straight
	/// segments (AsPolygon; the pretensioned tendons name it PolyLine, the services GeometryOnly
	/// and Merged). TendonGeometry builds the two.
	/// </summary>
	public enum MergingGeometryType
	{
		NotMerged,
		AsPolygon,
		TwoPoints = NotMerged,
		Full = NotMerged,
		None = NotMerged,
		PolyLine = AsPolygon,
		GeometryOnly = AsPolygon,
		Merged = AsPolygon,
	}
}
