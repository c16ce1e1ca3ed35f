/*
 * Finds the model item with a given Id in the storage's container for T. Throws ArgumentException
 * when no container exists and returns null when no item matches.
 */
using System;
using System.Linq;

namespace GALVENO.DataModel;

public static class ContainerStorageExtension
{
	public static T Get<T>(this IContainerStorage storage, int id) where T : class, IModelItem
	{
		IContainer<T> container = storage.GetContainer<T>() ?? throw new ArgumentException("Container for type " + typeof(T).Name + " not found");
		return container.FirstOrDefault((T x) => x.Id == id);
	}
}
