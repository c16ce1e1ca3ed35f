using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel
{
	/// <summary>
	/// Records the model items added, changed and deleted since the records were last cleared, and
	/// tells the observers of each change.
	/// </summary>
	public interface IModelChanges
	{
		event ModelChangeDelegate ModelItemsChanged;
		void NotifyItemAdd(IModelItem item);
		void NotifyItemChange(IModelItem item);
		void NotifyItemDelete(IModelItem item);
		IEnumerable<IChangedItemRecord> ChangedItems { get; }
		void Clear();
	}
}
