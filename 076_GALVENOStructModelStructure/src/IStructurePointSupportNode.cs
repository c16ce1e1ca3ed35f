using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A point support of a substructure (kept in its own container of the model).
	/// </summary>
	[Guid("b49d670c-8ecc-4733-885c-0941ea416d50")]
	public interface IStructurePointSupportNode : IPointSupportNode
	{
	}
}
