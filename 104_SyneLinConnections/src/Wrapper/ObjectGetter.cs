using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Reads and writes a wrapper's values in the data it wraps, by the name of the wrapper's
	/// property (the caller's name): a wrapper registered in the object storage under its data's
	/// basic string gets and sets the data's property of the same name.
	/// </summary>
	public static class ObjectGetter
	{
		private static readonly ObjectStorage Storage = new ObjectStorage();

		public static ObjectStorage GetObjectStorage() => Storage;

		public static T GetItemValue<T>(object wrapper, [CallerMemberName] string propertyName = null)
		{
			object data = Storage.GetData(wrapper);
			return (T)GetProperty(data, propertyName).GetValue(data);
		}

		public static void AddItemValue<T>(object wrapper, T value, [CallerMemberName] string propertyName = null)
		{
			object data = Storage.GetData(wrapper);
			GetProperty(data, propertyName).SetValue(data, value);
		}

		/// <summary>
		/// The item the wrapped data holds under the caller's name (a reference, or a list of them),
		/// for the wrapper to evaluate.
		/// </summary>
		public static object GetItem(object wrapper, [CallerMemberName] string propertyName = null)
		{
			object data = Storage.GetData(wrapper);
			return GetProperty(data, propertyName).GetValue(data);
		}

		/// <summary>
		/// Sets the weld type of the wrapped weld.
		/// </summary>
		public static void SetWeldType(object wrapper, WeldTypeCode weldTypeCode)
		{
			AddItemValue(wrapper, weldTypeCode, "WeldType");
		}

		internal static PropertyInfo GetProperty(object data, string propertyName)
		{
			PropertyInfo property = data.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
			if (property == null)
			{
				throw new MissingMemberException(data.GetType().Name, propertyName);
			}

			return property;
		}
	}

	/// <summary>
	/// The wrappers registered by the basic string of their data.
	/// </summary>
	public class ObjectStorage
	{
		private readonly object sync = new object();

		private readonly Dictionary<string, object> wrappersByKey = new Dictionary<string, object>();

		private readonly ConditionalWeakTable<object, string> keysByWrapper = new ConditionalWeakTable<object, string>();

		/// <summary>
		/// Registers the wrapper under the key (a later wrapper of the same key takes its place).
		/// </summary>
		public void CreateCache(string key, object wrapper)
		{
			lock (sync)
			{
				wrappersByKey[key] = wrapper;
				keysByWrapper.Remove(wrapper);
				keysByWrapper.Add(wrapper, key);
			}
		}

		/// <summary>
		/// The wrapper registered under the key, null if none.
		/// </summary>
		public object GetCache(string key)
		{
			lock (sync)
			{
				return wrappersByKey.TryGetValue(key, out object wrapper) ? wrapper : null;
			}
		}

		internal object GetData(object wrapper)
		{
			lock (sync)
			{
				if (!keysByWrapper.TryGetValue(wrapper, out _))
				{
					throw new InvalidOperationException(wrapper.GetType().Name + " is not in the object storage");
				}
			}

			return ((IWrappedData)wrapper).WrappedData;
		}
	}
}
