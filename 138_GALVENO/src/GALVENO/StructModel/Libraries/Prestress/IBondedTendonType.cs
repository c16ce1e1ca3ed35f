namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// The members of BondedTendonType that its callers use through the interface.
	/// </summary>
	public interface IBondedTendonType
	{
		Material.IMatPrestressSteel Material { get; set; }
		long NumberOfStrand { get; set; }
		double Area { get; }
		System.Collections.Generic.IList<ITendonAnchor> Anchors { get; }
	}
}
