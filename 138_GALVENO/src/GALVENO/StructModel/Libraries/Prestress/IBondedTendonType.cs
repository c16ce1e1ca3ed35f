namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// A plain settable record whose values never derive from each other.
	/// </summary>
	public interface IBondedTendonType
	{
		Material.IMatPrestressSteel Material { get; set; }
		long NumberOfStrand { get; set; }
		double Area { get; }
		System.Collections.Generic.IList<ITendonAnchor> Anchors { get; }
	}
}
