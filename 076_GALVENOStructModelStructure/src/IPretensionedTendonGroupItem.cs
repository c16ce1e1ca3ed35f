namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// One tendon of a pretensioned tendon group.
	/// </summary>
	public interface IPretensionedTendonGroupItem
	{
		IPretensionedTendonGroup TendonGroup { get; }
	}
}
