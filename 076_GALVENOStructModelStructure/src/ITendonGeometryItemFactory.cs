using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of TendonGeometryItemFactory that its callers use through the interface.
	/// </summary>
	public interface ITendonGeometryItemFactory
	{
	}
}
