using System;
using System.Collections;
using System.Collections.Generic;

namespace GALVENO.DataModel
{
	/// <summary>
	/// Item that carries attribute objects.
	/// </summary>
	public interface IMemberAttributes
	{
		IEnumerable MyAttributes { get; }

		void AddAttribute(object attribute);

		void RemoveAttribute(object attribute);

		void RemoveAllAttributes();

		T GetAttribute<T>();

		IEnumerable<T> GetAttributesOfType<T>();

		bool GetAttribute<T>(out T attribute);

		bool HasAttribute<T>();
	}

	/// <summary>
	/// Attribute holding an item.
	/// </summary>
	public interface IModelItemAttribute<T>
	{
		T Item { get; set; }
	}

	/// <summary>
	/// Default items, one for each type.
	/// </summary>
	public interface IDefaultItemContainer
	{
		bool UpdateDefaultItem(Type typeName, IModelItem element);

		bool IsDefaultItemAvailable(Type typeName);

		IModelItem GetDefaultItem(Type typeName);
	}
}
