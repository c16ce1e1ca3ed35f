using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Container written to and read from XML.
	/// </summary>
	public interface IXSerializableContainer
	{
		/// <summary>
		/// Reads the items from source (cleared first when clear is true).
		/// </summary>
		void ReadXElement<TObject>(XElement source, XmlSerializer ser = null, string customName = null, bool clear = true) where TObject : class;

		/// <summary>
		/// Writes the items as TObject into a new element.
		/// </summary>
		XElement WriteXElement<TObject>(XmlSerializer ser = null, string customName = null) where TObject : class;

		/// <summary>
		/// Element name: the custom name, else the type name with a Container suffix.
		/// </summary>
		string GetXmlName<TObject>(string name) where TObject : class;
	}

	/// <summary>
	/// Container of the model items of one type, by id.
	/// </summary>
	public interface IContainer : ICollection, INotifyCollectionChanged
	{
		/// <summary>
		/// GUID of the item type.
		/// </summary>
		Guid ContainerId { get; }

		Type GetContItemType();

		/// <summary>
		/// Adds the item under the next free id and returns the id.
		/// </summary>
		int Add(object item);

		/// <summary>
		/// Adds the item under id; false when the id is taken.
		/// </summary>
		bool AddWithId(object item, int id);

		bool Remove(int id);

		void Clear();

		bool TryGetValue(int id, out object value);

		/// <summary>
		/// Copies the items of source into this empty container.
		/// </summary>
		void Copy(IContainer source);

		/// <summary>
		/// Raises CollectionChanged for the items added and removed since the last refresh.
		/// </summary>
		void Refresh(bool completeRefresh = false);
	}

	/// <summary>
	/// Container of the model items of type T, by id.
	/// </summary>
	public interface IContainer<T> : IContainer, IXSerializableContainer, IEnumerable<T> where T : class
	{
		int Add(T item);

		bool AddWithId(T item, int id);

		void Remove(T item);

		T GetValue(int id);

		bool TryGetValue(int id, out T value);

		IReadOnlyDictionary<int, T> GetElements();
	}
}
