using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Creates new objects of items representing a tendon geometry.
	/// </summary>
	public interface ITendonGeometryItemFactory
	{
	}
}
