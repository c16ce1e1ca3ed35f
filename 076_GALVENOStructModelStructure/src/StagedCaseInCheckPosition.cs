/*
 * Maps check positions, by their Id, to staged-case objects held in a unique Perst index created
 * in the given storage. Collection-changed events are raised as entries are added, removed or
 * cleared. Adding a second case for the same position throws instead of replacing the first.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;
using Perst;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace GALVENO.StructModel.Structure
{
	[BriviDexIgnoreClass]
	public class StagedCaseInCheckPosition : ElementBase, IStagedCaseInCheckPosition, IModelItem, INotifyCollectionChanged, IEnumerable
	{
		private Index<int, object> stagedCaseIndex;

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		public StagedCaseInCheckPosition(Storage storage)
		{
			stagedCaseIndex = storage.CreateIndex<int, object>(unique: true);
		}

		public bool GetStagedCaseForPosition(ICheckPosition position, out object stagedCase)
		{
			// Index.Get yields null for a missing key, so a stored null value cannot be told apart
			// from an absent one.
			stagedCase = stagedCaseIndex.Get(position.Id);
			return stagedCase != null;
		}

		public void AddStagedCaseForPosition(ICheckPosition position, object stagedCase)
		{
			// On a unique index, Put returns false when the key already exists, and the stored
			// case is left unchanged.
			if (!stagedCaseIndex.Put(position.Id, stagedCase))
			{
				throw new System.ArgumentException("StagedCaseInCheckPosition.AddStagedCaseForPosition - Duplicated element");
			}
			Modify();
			if (this.CollectionChanged != null)
			{
				NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, stagedCase);
				this.CollectionChanged(this, args);
			}
		}

		public void ClearAll()
		{
			// The items are copied before Clear so that the Remove event can still list them.
			IList changedItems = new List<object>(from x in stagedCaseIndex
				select x);
			if (this.CollectionChanged != null)
			{
				NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, changedItems);
				this.CollectionChanged(this, args);
			}
			stagedCaseIndex.Clear();
			Modify();
		}

		public void RemoveStageCaseForCheckPosition(ICheckPosition position)
		{
			object removedItem = stagedCaseIndex.Get(position.Id);
			// The Remove event is raised even when nothing is stored for the position, with a null
			// item; the key is removed only if a value was found.
			if (this.CollectionChanged != null)
			{
				NotifyCollectionChangedEventArgs args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItem);
				this.CollectionChanged(this, args);
			}
			if (removedItem != null)
			{
				stagedCaseIndex.RemoveKey(position.Id);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return stagedCaseIndex.GetEnumerator();
		}
	}
}
