using System;
using System.Collections.Generic;
using Perst;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Record of a model item index: the items kept under one key.
	/// </summary>
	public interface IModelItemIndexRecord<TKey, TItem>
	{
	}

	/// <summary>
	/// Record of a model item index that holds one item.
	/// </summary>
	public class SingleItemIndexRecord<TKey, TItem> : IModelItemIndexRecord<TKey, TItem>
	{
		private TKey key;
		private TItem item;

		public SingleItemIndexRecord(TKey key, TItem item)
		{
			this.key = key;
			this.item = item;
		}
	}

	/// <summary>
	/// Record of a model item index that holds a list of items.
	/// </summary>
	public class MultipleItemIndexRecord<TKey, TItem> : IModelItemIndexRecord<TKey, TItem>
	{
		private TKey key;
		private List<TItem> items;

		public MultipleItemIndexRecord(TKey key, List<TItem> items)
		{
			this.key = key;
			this.items = items;
		}
	}

	/// <summary>
	/// Index of model items: a record for each key (e.g. the id of a design member and the check
	/// member that holds it).
	/// </summary>
	public interface IModelItemIndex<TKey, TRecord> where TRecord : class
	{
		/// <summary>
		/// Keeps the record under the key, in place of the record the key had.
		/// </summary>
		void Set(TKey key, TRecord record);
	}

	/// <summary>
	/// Index from the items of one type (keyItemType) to the items of another (valueItemType); kept
	/// in the storage when it has one.
	/// </summary>
	public class ModelItemIndex<TKey, TRecord> : Persistent, IModelItemIndex<TKey, TRecord> where TRecord : class
	{
		private IDictionary<TKey, TRecord> records;
		private Type keyItemType;
		private Type valueItemType;

		public ModelItemIndex(Storage storage, Type keyItemType, Type valueItemType) : base(storage)
		{
			records = storage != null ? storage.CreateMap<TKey, TRecord>() : (IDictionary<TKey, TRecord>)new Dictionary<TKey, TRecord>();
			this.keyItemType = keyItemType;
			this.valueItemType = valueItemType;
		}

		public void Set(TKey key, TRecord record)
		{
			records[key] = record;
			Modify();
		}
	}

	/// <summary>
	/// Builds the indexes of a model by their names.
	/// </summary>
	public interface IModelIndexesFactory
	{
		IModelItemIndex<int, IModelItemIndexRecord<int, IModelItem>> CreateIndex(string indexName);
	}
}
