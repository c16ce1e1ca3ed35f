namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon that says how its geometry is merged with the geometry of the members it lies in.
	/// </summary>
	public interface ITendonGeometryMerging
	{
		MergingGeometryType MergingGeometryType { get; }
	}
}
