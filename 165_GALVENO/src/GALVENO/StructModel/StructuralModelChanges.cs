using GALVENO.DataModel;
using Perst;
using System.Linq;

namespace GALVENO.StructModel;

/// <summary>
/// Handles change tracking relevant to the structural model.
/// </summary>
internal class StructuralModelChanges : ModelChanges
{
	internal StructuralModelChanges(Storage storage) : base(storage)
	{
	}

	public bool IsGeometryChanged()
	{
		// Any entry in the changed-item index counts as a geometry change, so an empty index
		// reports no change.
		return changedItemIndex.Any();
	}
}
