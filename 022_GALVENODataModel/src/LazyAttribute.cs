/*
 * Holds one value of type T and, on every read of Item, passes it to Storage.Load when storage is
 * set; a null value is returned as default(T) without loading.
 */
using System;
using System.Runtime.InteropServices;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Lazy loaded StorageStructure item.
	/// </summary>
	[Guid("322B6B83-9FC8-4EA5-ADEB-3258BC8D8276")]
	public sealed class LazyAttribute<T> : PersistentBase, IModelItemAttribute<T>
	{
		T item;
		public T Item
		{
			get
			{
				if (item == null)
				{
					return default(T);
				}

				if (this.Storage != null)
					this.Storage.Load(item);

				return item;
			}
			set
			{
				if (item == null || !item.Equals(value))
				{
					item = value;
				}
			}
		}

		public override bool RecursiveLoading()
		{
			return false;
		}
	}
}
