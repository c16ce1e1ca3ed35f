using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Lazy loaded StorageStructure item.
	/// </summary>
	public static class LazyLoadedStorageItem<T> where T : class
	{
		/// <summary>
		/// Returns the held val when the parent is unstored, the identifier is unset, no storage
		/// exists, or the id is missing from its container. A missing container gives null.
		/// </summary>
		public static T GetValue(ElementBase modelParent, ItemInContainerId modelIdentifier, ref T val)
		{
			if (modelParent != null && modelParent.StorageProvider == null)
			{
				//if the parent is not stored, the value must be the directly hold object
				return val;
			}

			if (modelIdentifier == null || modelIdentifier.Id == -1)
			{
				//if the identifier isn't set, return the directly hold object
				return val;
			}

			var storage = GetStorage(modelParent);
			if (storage == null)
			{
				//return directly hold object
				return val;
			}

			var container = storage.GetContainer(modelIdentifier.ContainerType);

			if (container == null)
			{
				return default(T);
			}

			object value;
			if (!container.TryGetValue(modelIdentifier.Id, out value))
			{
				return val;
			}

			// A stored object that is not a T yields null and replaces val.
			T castedValue = value as T;

			if (val == null || !val.Equals(castedValue))
			{
				val = castedValue;
			}

			return castedValue;
		}

		/// <summary>
		/// As GetValue above, for callers that pass the identifier by reference (it is not changed).
		/// </summary>
		public static T GetValue(ElementBase modelParent, ref ItemInContainerId modelIdentifier, ref T val)
		{
			return GetValue(modelParent, modelIdentifier, ref val);
		}

		public static void SetValue(ElementBase modelParent, ref ItemInContainerId modelIdentifier, ref T val, T newVal)
		{
			val = newVal;

			// its not the case that the two are in all cases the same object => even if there is no need for connecting the new value they are modified
			ElementBase modelItem = newVal as ElementBase;
			// A value without a storage identifier gets a null identifier, so GetValue later
			// returns the held object.
			if (modelItem != null && modelItem.StorageIdentifier != null)
			{
				modelIdentifier = new ItemInContainerId(modelItem.StorageIdentifier);
			}
			else
			{
				modelIdentifier = null;
			}

			if (modelParent != null)
			{
				modelParent.Modify();
			}
		}

		private static IContainerStorage GetStorage(ElementBase el)
		{
			if (el == null)
				return null;

			var storageProvider = el.StorageProvider;
			if (storageProvider == null)
				return null;


			return storageProvider.GetStorage();
		}
	}

	/// <summary>
	/// LazyLoadedStorageItem&lt;T&gt; for callers that let the item type be inferred.
	/// </summary>
	public static class LazyLoadedStorageItem
	{
		public static T GetValue<T>(ElementBase modelParent, ItemInContainerId modelIdentifier, ref T val) where T : class
		{
			return LazyLoadedStorageItem<T>.GetValue(modelParent, modelIdentifier, ref val);
		}

		public static void SetValue<T>(ElementBase modelParent, ref ItemInContainerId modelIdentifier, ref T val, T newVal) where T : class
		{
			LazyLoadedStorageItem<T>.SetValue(modelParent, ref modelIdentifier, ref val, newVal);
		}
	}
}
