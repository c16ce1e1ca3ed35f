using System;
using System.Collections.Generic;
using Perst;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Store of the changes of the model items since it was last cleared, kept in the model's
	/// database: one record for each changed item, holding every kind of change the item had.
	/// </summary>
	public class ModelChanges : Persistent
	{
		/// <summary>
		/// The records by the item they describe (its container and its id).
		/// </summary>
		protected Index<string, ChangedItemRecord> changedItemIndex;

		public ModelChanges(Storage storage) : base(storage)
		{
			changedItemIndex = storage.CreateIndex<string, ChangedItemRecord>(true);
		}

		public IEnumerable<IChangedItemRecord> ChangedItems => changedItemIndex;

		public void NotifyItemAdd(IModelItem item)
		{
			Record(item, ModelItemChangeFlags.Add);
		}

		public void NotifyItemChange(IModelItem item)
		{
			Record(item, ModelItemChangeFlags.Change);
		}

		public void NotifyItemDelete(IModelItem item)
		{
			Record(item, ModelItemChangeFlags.Delete);
		}

		public void Clear()
		{
			changedItemIndex.Clear();
			Modify();
		}

		/// <summary>
		/// A further change of an item already recorded adds its kind to the item's record.
		/// </summary>
		private void Record(IModelItem item, ModelItemChangeFlags flags)
		{
			string key = item.ContainerID.ToString() + ":" + item.Id.ToString();
			ChangedItemRecord record = changedItemIndex.Get(key);
			if (record == null)
			{
				changedItemIndex.Put(key, new ChangedItemRecord(item, flags));
			}
			else
			{
				record.Flags |= flags;
				record.Modify();
			}

			Modify();
		}
	}
}
