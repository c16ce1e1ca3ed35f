/*
 * Keeps one default model item per Type: UpdateDefaultItem sets or replaces the entry, and the
 * lookups read it back without throwing when a type has no entry.
 */
using System;
using System.Collections.Generic;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Defines a container that contains the default items
	/// </summary>
	public class DefaultItemsContainer : IDefaultItemContainer
	{
		private Dictionary<Type, IModelItem> defaultItems;

		public DefaultItemsContainer()
		{
			defaultItems = new Dictionary<Type, IModelItem>();
		}

		public bool UpdateDefaultItem(Type typeName, IModelItem element)
		{
			if (typeName == null)
			{
				return false;
			}

			if (element == null)
			{
				return false;
			}

			// Add throws on a duplicate key, so an existing entry is removed first, which turns
			// the call into an overwrite.
			if (defaultItems.ContainsKey(typeName))
			{
				defaultItems.Remove(typeName);
			}

			defaultItems.Add(typeName, element);

			return true;
		}

		public bool IsDefaultItemAvailable(Type typeName)
		{
			return defaultItems.ContainsKey(typeName);
		}

		public IModelItem GetDefaultItem(Type typeName)
		{
			IModelItem result = null;
			defaultItems.TryGetValue(typeName, out result);

			return result;
		}
	}
}
