using System.Collections.Generic;
using System.Reflection;
using SyneLin.Connections.BaseTypes.CommonTypes;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// A parameter wrapper that hands out the operation's data: the data it wraps, or a copy of it.
	/// </summary>
	public interface ICommandData<T> where T : ConnectionCmdData
	{
		/// <summary>
		/// The wrapped data itself.
		/// </summary>
		T GetCommandData();

		/// <summary>
		/// A new copy of the wrapped data (changes on it don't reach the wrapped data).
		/// </summary>
		T CreateCommandData();
	}

	/// <summary>
	/// A wrapper of an operation's data, seen without its data type.
	/// </summary>
	internal interface IWrappedData
	{
		object WrappedData { get; }
	}

	/// <summary>
	/// Base of the script-facing views of an operation's data: holds the script engine and the data,
	/// and resolves the references the data holds (member, plate names) through the engine.
	/// </summary>
	public abstract class ConnectionParamWrapper<T> : ICommandData<T>, IWrappedData where T : ConnectionCmdData
	{
		protected readonly IConnectionScriptEngine engine;

		protected readonly T data;

		protected ConnectionParamWrapper(IConnectionScriptEngine engine, T data)
		{
			this.engine = engine;
			this.data = data;
		}

		/// <summary>
		/// The wrapped data.
		/// </summary>
		public T Data => data;

		/// <summary>
		/// The script engine the wrapper works in.
		/// </summary>
		public IConnectionScriptEngine Engine => engine;

		public T GetData() => data;

		object IWrappedData.WrappedData => data;

		public T GetCommandData() => data;

		public T CreateCommandData() => (T)data.Clone();

		/// <summary>
		/// The value the reference (a part's name or an expression) stands for in the engine's model;
		/// null when it is empty or stands for nothing of that type.
		/// </summary>
		protected TValue EvaluateValue<TValue>(string reference) where TValue : class
		{
			if (string.IsNullOrEmpty(reference) || engine == null)
			{
				return null;
			}

			return engine.EvaluateValue(reference) as TValue;
		}

		/// <summary>
		/// The value an item of the data stands for: the item is a reference (see the string overload).
		/// </summary>
		protected TValue EvaluateValue<TValue>(object item) where TValue : class
		{
			return EvaluateValue<TValue>(item as string);
		}

		/// <summary>
		/// The model objects an item of the data stands for: a list of references, or one reference
		/// that the engine evaluates to a list.
		/// </summary>
		protected List<TValue> EvaluateList<TValue>(object item) where TValue : class
		{
			if (item is string reference)
			{
				return EvaluateList<TValue>(reference);
			}

			return EvaluateList<TValue>(item as IEnumerable<string>);
		}

		/// <summary>
		/// The model objects of the list a reference (an expression of the script) stands for.
		/// </summary>
		protected List<TValue> EvaluateList<TValue>(string reference) where TValue : class
		{
			List<TValue> values = new List<TValue>();
			if (string.IsNullOrEmpty(reference) || engine == null)
			{
				return values;
			}

			if (engine.EvaluateValue(reference) is System.Collections.IEnumerable items)
			{
				foreach (object item in items)
				{
					if (item is TValue value)
					{
						values.Add(value);
					}
				}
			}

			return values;
		}

		/// <summary>
		/// The model objects the references stand for (those that stand for nothing are left out).
		/// </summary>
		protected List<TValue> EvaluateList<TValue>(IEnumerable<string> references) where TValue : class
		{
			List<TValue> values = new List<TValue>();
			if (references == null)
			{
				return values;
			}

			foreach (string reference in references)
			{
				TValue value = EvaluateValue<TValue>(reference);
				if (value != null)
				{
					values.Add(value);
				}
			}

			return values;
		}

		/// <summary>
		/// The value of the data's property of that name.
		/// </summary>
		protected TValue GetValue<TValue>(string propertyName)
		{
			return (TValue)ObjectGetter.GetProperty(data, propertyName).GetValue(data);
		}

		/// <summary>
		/// Sets the data's property of that name.
		/// </summary>
		protected void SetValue<TValue>(string propertyName, TValue value)
		{
			ObjectGetter.GetProperty(data, propertyName).SetValue(data, value);
		}

		/// <summary>
		/// A stored length as the scripts see it. The scripts work in the stored unit (metres), so
		/// the value passes unchanged; FromModelDouble is its inverse.
		/// </summary>
		protected static double ToModelDouble(double storedValue) => storedValue;

		/// <summary>
		/// A script's length as it is stored (the inverse of ToModelDouble).
		/// </summary>
		protected static double FromModelDouble(double scriptValue) => scriptValue;

		/// <summary>
		/// A new text attribute of the given kind holding the value.
		/// </summary>
		protected TAttribute CreateData<TAttribute>(string value) where TAttribute : Attribute<string>, new()
		{
			return new TAttribute { Value = value };
		}

		/// <summary>
		/// A new number attribute holding the value.
		/// </summary>
		protected NumericalData CreateData(double value)
		{
			return new NumericalData(value);
		}

		/// <summary>
		/// Called by the wrappers at the end of their constructor, when their sub-wrappers are made:
		/// makes the wrapper known to the engine.
		/// </summary>
		protected virtual void Init()
		{
			engine?.AddParamWrap(this);
		}
	}
}
