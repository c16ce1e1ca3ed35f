namespace GALVENO.StructModel.Libraries.Prestress
{
	/// <summary>
	/// A coupler joining two bonded tendons (a library item).
	/// </summary>
	public interface ITendonCoupler
	{
	}
}
