using System.Reflection;

namespace PrideZa.Common.Memento
{
	/// <summary>
	/// Keeps the values of properties of objects, one value per type and property.
	/// </summary>
	public interface IPropValueStore
	{
		/// <summary>Keeps the current value of the property of the instance.</summary>
		void Store(object instance, PropertyInfo property);

		/// <summary>Sets the property of the instance to the kept value, if there is one.</summary>
		bool TryLoad(object instance, PropertyInfo property, out object value);
	}
}
