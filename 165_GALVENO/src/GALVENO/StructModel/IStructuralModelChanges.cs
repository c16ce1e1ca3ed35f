using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
	/// <summary>
	/// The members of StructModelChangesProxy that its callers use through the interface.
	/// </summary>
	public interface IStructuralModelChanges
	{
		event ModelChangeDelegate ModelItemsChanged;
		event ModelChangeDelegate ResultClassChanged;
		event ModelChangeDelegate LoadCombinationChanged;
		event ModelChangeDelegate LoadGroupChanged;
		event ModelChangeDelegate LoadCaseChanged;
		event ModelChangeDelegate UserDefinedForcesChanged;
		bool IsGeometryChanged();
		void NotifyItemAdd(IModelItem item);
		void NotifyItemChange(IModelItem item);
		void NotifyItemDelete(GALVENO.DataModel.IModelItem item);
		IEnumerable<IChangedItemRecord> ChangedItems { get; }
		void Clear();
	}
}
