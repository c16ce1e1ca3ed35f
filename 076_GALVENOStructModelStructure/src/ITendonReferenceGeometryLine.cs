using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tendon reference geometry that follows a line of the model.
	/// </summary>
	[Guid("baf06c90-c806-4409-aad8-0013e7656684")]
	public interface ITendonReferenceGeometryLine : ITendonReferenceGeometry
	{
	}
}
