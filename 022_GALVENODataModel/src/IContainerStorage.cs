using System;
using System.Collections.Generic;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Kind of transaction opened on a container storage.
	/// </summary>
	public enum TransactionType
	{
		Exclusive,
		NonExclusive,
		Readonly,
		Writable,
		WriteTransaction,
		Implicit
	}

	/// <summary>
	/// Storage of the containers of a model, one container for each item type.
	/// </summary>
	public interface IContainerStorage
	{
		/// <summary>
		/// Containers by the GUID of their item type.
		/// </summary>
		IDictionary<Guid, object> Containers { get; }

		/// <summary>
		/// Objects stored under a name.
		/// </summary>
		IDictionary<string, object> NamedInstanceMap { get; }

		bool NamedInstanceMapTryGetValue(string name, out object value);

		bool NamedInstanceMapContainsKey(string name);

		Guid UniqueId { get; }

		IContainerStorageProvider StorageProvider { get; }

		/// <summary>
		/// Container of the items of type ValueT; created when missing.
		/// </summary>
		IContainer<ValueT> GetContainer<ValueT>() where ValueT : class;

		bool TryGetContainer<ValueT>(out IContainer<ValueT> foundContainer) where ValueT : class;

		IContainer GetContainer(Type containerType, bool create = false);

		IContainer GetContainer(Guid containerId);

		bool IsContainer<T>();

		bool RemoveContainer<T>();

		void Clear();

		void Commit();

		void BeginTransaction(TransactionType trasactionType);

		void EndTransaction();

		void RollBackTransaction();

		/// <summary>
		/// Writes the whole storage to the stream.
		/// </summary>
		void CopyTo(System.IO.Stream stream);
	}

	/// <summary>
	/// Item that is written to a container storage.
	/// </summary>
	public interface ISerializableToStorage
	{
	}

	/// <summary>
	/// Hands the storage to the items of type T stored in it.
	/// </summary>
	public interface IStorageProvider<T>
	{
		IContainerStorage GetStorage();
	}

	/// <summary>
	/// Hands the container storage to the model items stored in it.
	/// </summary>
	public interface IContainerStorageProvider : IStorageProvider<ISerializableToStorage>
	{
		void SetStorage(IContainerStorage contStorage);
	}
}
