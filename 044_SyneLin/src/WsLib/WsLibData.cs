/*
 * Stores typed parameter values as serialized bytes keyed by integer id and reads them back. Each
 * small param class wraps one value as a data contract. DataWrapper<V> converts between such an
 * object and a DataRec's byte array through DataSerializer<V>'s binary form. LibItemData keeps a
 * dictionary of DataRec by id, and its Read and Write methods build a DataWrapper over the record
 * for that id: reads deserialize it, and writes change the value and serialize it back into the
 * same record. Enums are kept as their name text inside a StringParam. WsLibData pairs a type Guid
 * with one LibItemData and copies it deeply.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using SyneLin.Common;

namespace SyneLin.WsLib
{
	/// <summary>
	/// The param classes compare only through the explicit IEquatable&lt;object&gt; member;
	/// Equals(object) is not overridden, so ordinary Equals and == stay reference comparisons.
	/// </summary>
	[DataContract]
	public class DoubleParam : IEquatable<object>, IEmpty
	{
		[DataMember]
		public double Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			// Values within 1e-10 match, for example 1.00000000001 against 1.0; -2.0 and 2.0 differ.
			DoubleParam par = other as DoubleParam;
			const double epsilon = 1e-10;
			if (Math.Abs(Value - par.Value) > epsilon)
				return false;

			return true;
		}

		/// <summary>
		/// double.MinValue marks empty; SetEmpty stores it and IsEmpty tests for that exact value,
		/// so 0 and NaN count as real values.
		/// </summary>
		bool IEmpty.IsEmpty()
		{
			return Value == double.MinValue;
		}

		void IEmpty.SetEmpty()
		{
			Value = double.MinValue;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[DataContract]
	public class IntParam : IEquatable<object>, IEmpty
	{
		[DataMember]
		public int Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			IntParam par = other as IntParam;

			return Value.Equals(par.Value);
		}

		/// <summary>
		/// int.MinValue marks empty, so a real stored int.MinValue also reads as empty.
		/// </summary>
		bool IEmpty.IsEmpty()
		{
			return Value == int.MinValue;
		}

		void IEmpty.SetEmpty()
		{
			Value = int.MinValue;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[DataContract]
	public class InsignedLongParam : IEquatable<object>, IEmpty
	{
		[DataMember]
		public ulong Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			InsignedLongParam par = other as InsignedLongParam;

			return Value.Equals(par.Value);
		}

		/// <summary>
		/// 0 marks empty here, so a stored 0 cannot be told apart from empty.
		/// </summary>
		bool IEmpty.IsEmpty()
		{
			return Value == 0;
		}

		void IEmpty.SetEmpty()
		{
			Value = 0;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[DataContract]
	public class BoolParam : IEquatable<object>
	{
		[DataMember]
		public bool Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			BoolParam par = other as BoolParam;

			return Value.Equals(par.Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[DataContract]
	public class StringParam : IEquatable<object>, IEmpty
	{
		[DataMember]
		public string Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			StringParam par = other as StringParam;

			return Value.Equals(par.Value);
		}

		bool IEmpty.IsEmpty()
		{
			return Value == "";
		}

		void IEmpty.SetEmpty()
		{
			Value = "";
		}

		public override string ToString()
		{
			return Value;
		}
	}

	[DataContract]
	public class GuidParam : IEquatable<object>
	{
		[DataMember]
		public Guid Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			GuidParam par = other as GuidParam;

			return Value.Equals(par.Value);
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[DataContract]
	public class UnsignedLongParam : IEquatable<object>, IEmpty
	{
		[DataMember]
		public ulong Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			UnsignedLongParam par = other as UnsignedLongParam;

			return Value.Equals(par.Value);
		}

		bool IEmpty.IsEmpty()
		{
			// As with the other unsigned wrapper, 0 is the empty marker.
			return Value == 0;
		}

		void IEmpty.SetEmpty()
		{
			Value = 0;
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[DataContract]
	public class ObjectParam : IEquatable<object>
	{
		[DataMember]
		public object Value { get; set; }

		bool IEquatable<object>.Equals(object other)
		{
			var par = other as ObjectParam;

			return Value.Equals(par.Value);
		}

		/// <summary>
		/// A null value prints as an empty string.
		/// </summary>
		public override string ToString()
		{
			return Value?.ToString() ?? string.Empty;
		}
	}


	public class LibValue
	{
		public int Id;
		public string Type;
		public object Value;
	}

	/// <summary>
	/// Binds one DataRec to a deserialized V. The record is held by reference, so UpdateData writes
	/// into the caller's record and changes a dictionary entry in place.
	/// </summary>
	public class DataWrapper<V> where V : class, new()
	{
		public DataRec Data /*V - DoubleRec, TypeRec etc*/ { get; private set; }
		public V Value { get; set; }

		/// <summary>
		/// Deserializes at once; a null record or null bytes give a fresh new V() instead.
		/// </summary>
		public DataWrapper(DataRec data)
		{
			Data = data;
			ReadValue();
		}

		/// <summary>
		/// Builds a new record tagged with V's type name and serializes value into it right away.
		/// </summary>
		public DataWrapper(int id, V value)
		{
			Data = new DataRec() { Id = id, Type = typeof(V).Name };
			Value = value;
			UpdateData();
		}

		/// <summary>
		/// Call after changing Value; until then the record's bytes still hold the old value.
		/// </summary>
		public void UpdateData()
		{
			Data.Data = DataSerializer<V>.WriteBIN(Value);
		}

		private void ReadValue()
		{
			if (Data != null && Data.Data != null)
				Value = DataSerializer<V>.ReadBIN(Data.Data);
			else
				Value = new V();
		}

		/// <summary>
		/// Enum.Parse throws for a name outside TypeValue, whereas DataRec.TypeValue falls back to
		/// Object.
		/// </summary>
		public TypeValue Type
		{
			get { return (TypeValue)Enum.Parse(typeof(TypeValue), Data.Type); }
			set { Data.Type = value.ToString(); }
		}

		public override string ToString()
		{
			return Value.ToString();
		}
	}

	[Serializable]
	[DataContract]
	public class DataRec
	{
		// Id - obj param id, Type - ToString TypeValue, Data - object serialized into bytes

		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Type { get; set; }

		[DataMember]
		public byte[] Data { get; set; }

		[DataMember]
		public bool Empty { get; set; }

		public DataRec()
		{
		}

		/// <summary>
		/// Clones the byte array so the copy and source never share a buffer; a null array stays
		/// null.
		/// </summary>
		public DataRec(DataRec src)
		{
			Id = src.Id;
			Type = src.Type;
			Data = (byte[])src.Data?.Clone();
			Empty = src.Empty;
		}

		public TypeValue TypeValue
		{
			get { return ParseType(Type); }
			set { Type = value.ToString(); }
		}

		/// <summary>
		/// Unknown names fall back to TypeValue.Object instead of throwing.
		/// </summary>
		public static TypeValue ParseType(string type)
		{
			if (Enum.TryParse(type, out TypeValue tValue))
				return tValue;
			else
				return TypeValue.Object;
		}

		/// <summary>
		/// Compares id, type name and bytes one by one; Empty is not compared.
		/// </summary>
		public bool Equals(DataRec src)
		{
			if (Id != src.Id) return false;
			if (Type != src.Type) return false;
			if (Data.Length != src.Data.Length) return false;

			for (int i = 0; i < Data.Length; i++)
			{
				if (Data[i] != src.Data[i]) return false;
			}

			return true;
		}

		/// <summary>
		/// Null or any non-DataRec gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			DataRec second = obj as DataRec;
			return second != null && Equals(second);
		}

		/// <summary>
		/// Empty is left out here too, matching Equals(DataRec).
		/// </summary>
		public override int GetHashCode()
		{
			// The array is hashed by content, so records that compare equal byte for byte hash alike.
			var hash = new HashCode();
			hash.Add(Id);
			hash.Add(Type);
			if (Data != null)
				foreach (var b in Data)
					hash.Add(b);
			return hash.ToHashCode();
		}
	}

	[Serializable]
	[DataContract]
	public class WsLibData
	{
		// TypeId - design object type identificatoin
		// Data - dictionary of props repositories identified by int id

		[DataMember]
		public Guid TypeId { get; set; }
		[DataMember]
		public LibItemData LibData { get; set; }

		public WsLibData()
		{
			TypeId = Guid.Empty;
			LibData = null;
		}

		/// <summary>
		/// Deep copy: LibData is cloned through LibItemData.Clone, so edits to the copy never reach
		/// the source.
		/// </summary>
		public WsLibData Clone()
		{
			WsLibData res = new WsLibData() { TypeId = TypeId };
			if (LibData != null)
				res.LibData = LibData.Clone();

			return res;
		}
		/// <summary>
		/// Overwrites both fields of to; a null LibData in from leaves to.LibData null.
		/// </summary>
		public static void Copy(WsLibData from, WsLibData to)
		{
			to.TypeId = from.TypeId;
			to.LibData = from.LibData != null ? from.LibData.Clone() : null;
		}
	}

	[Serializable]
	[DataContract]
	public class LibItemData
	{
		// ShortName identifikuje datavou skupinu, ktera je variantou objectu.
		// V pripade, ze se v objektu neda varianty rozlisit pouzitim OSpecific.
		// Jedna se o nahradu za starou identifikace TInternalPropType List.HasProp.

		[DataMember]
		public string ShortName { get; set; }

		// Additiv data - one or more objects serialized into byte buffer.
		// It is used for storing more objects in buffer (stream) without defined start and end offset.
		[DataMember]
		public byte[] AddData { get; set; }

		// Data - dictionary of items identified by int id

		[DataMember]
		public Dictionary<int, DataRec> Data { get; set; }

		/// <summary>
		/// MemberwiseClone copies ShortName, which is an immutable string; AddData and every
		/// DataRec are then replaced with copies, so the clone shares no byte arrays or records.
		/// </summary>
		public LibItemData Clone()
		{
			var res = MemberwiseClone() as LibItemData;
			if (AddData != null)
				res.AddData = AddData.Clone() as byte[];
			if (Data != null)
			{
				res.Data = new Dictionary<int, DataRec>(Data.Count);
				foreach (var item in Data)
				{
					res.Data.Add(item.Key, new DataRec(item.Value));
				}
			}
			return res;
		}

		/// <summary>
		/// Only checks that every id here exists in src with an equal record; ShortName and AddData
		/// are not compared.
		/// </summary>
		public bool Equals(LibItemData src)
		{
			foreach (var item in Data) // Data - collection thisobj
			{
				if (!src.Data.ContainsKey(item.Key))
					return false;

				if (!item.Value.Equals(src.Data[item.Key]))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the dictionary's own DataRec, not a copy, or null when the id is absent; writers
		/// depend on getting the stored instance.
		/// </summary>
		private DataRec ReadData(int id, TypeValue type, bool btry = false)
		{
			if (Data.TryGetValue(id, out DataRec data))
				return data;
			else
				return null;
		}

		/// <summary>
		/// value is overwritten only when the id exists; for example, with no record it keeps its
		/// prior value and the method returns false.
		/// </summary>
		public bool TryReadDouble(int id, ref double value)
		{
			var data = ReadData(id, TypeValue.Double, true);
			if (data != null)
				value = new DataWrapper<DoubleParam>(data).Value.Value;

			return data != null;
		}

		/// <summary>
		/// For a missing id, ReadData gives null and the wrapper starts from a new DoubleParam, so
		/// the result is 0.
		/// </summary>
		public double ReadDouble(int id)
		{
			var wrap = new DataWrapper<DoubleParam>(ReadData(id, TypeValue.Double));  
			return wrap.Value.Value;
		}

		public bool TryReadBool(int id, ref bool value)
		{
			var data = ReadData(id, TypeValue.Bool, true);
			if (data != null)
				value = new DataWrapper<BoolParam>(data).Value.Value;

			return data != null;
		}

		/// <summary>
		/// A missing id gives false, from a new BoolParam.
		/// </summary>
		public bool ReadBool(int id)
		{
			var wrap = new DataWrapper<BoolParam>(ReadData(id, TypeValue.Bool));
			return wrap.Value.Value;
		}

		/// <summary>
		/// A missing id gives 0, from a new IntParam.
		/// </summary>
		public int ReadInt(int id)
		{
			var wrap = new DataWrapper<IntParam>(ReadData(id, TypeValue.Int));
			return wrap.Value.Value;
		}

		/// <summary>
		/// A missing id gives null, since a new StringParam holds no string.
		/// </summary>
		public string ReadString(int id)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.String));
			return wrap.Value.Value;
		}

		// Object must be DataContract class
		public T ReadObject<T>(int id) where T : class, new()
		{
			// A missing id returns a new T() instead of null.
			var wrap = new DataWrapper<T>(ReadData(id, TypeValue.Object));
			return wrap.Value;
		}

		/// <summary>
		/// Pairs with WriteEnum: the stored text is the member name, so DayOfWeek.Monday is held as
		/// "Monday" and parsed back by name.
		/// </summary>
		public T ReadEnum<T>(int id, TypeValue typeValue = TypeValue.Enum)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, typeValue));
			return (T)Enum.Parse(typeof(T), wrap.Value.Value);
		}

		public object ReadEnum(int id, Type enumType)
		{
			// Checked only in debug builds.
			Debug.Assert(enumType.BaseType == typeof(Enum));

			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.Enum));
			return Enum.Parse(enumType, wrap.Value.Value);
		}

		//Spec metoda pro ctení hodnot ze rady pole select a checkbox
		// struktura vyhledávaných prvků není znázorňãvaná v kodu a je definována specifickým pluginem
		public string ReadEnum(int id)
		{
			// Returns the stored name unparsed, so no enum type is needed.
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.Enum));
			return wrap.Value.Value;
		}

		public bool ReadBoolOrDefault(int id, bool defaultValue)
		{
			// defaultValue goes by ref and is overwritten only when the id exists; with default
			// true and no record, the result is true.
			TryReadBool(id, ref defaultValue);
			return defaultValue;
		}

		public int ReadIntOrDefault(int id, int defaultValue)
		{
			// Checks presence first, because ReadInt on a missing id would return 0 instead of the
			// default.
			if (Data.ContainsKey(id))
				return ReadInt(id);

			return defaultValue;
		}

		public string ReadStringOrDefault(int id, string defaultValue)
		{
			if (Data.ContainsKey(id))
				return ReadString(id);

			return defaultValue;
		}

		public double ReadDoubleOrDefault(int id, double defaultValue)
		{
			TryReadDouble(id, ref defaultValue);
			return defaultValue;
		}

		public T ReadEnumOrDefault<T>(int id, T defaultValue)
		{
			if (TryReadEnum<T>(id, out var res))
				return res;
			return defaultValue;
		}

		/// <summary>
		/// The out value is the default of T when the id is absent.
		/// </summary>
		public bool TryReadEnum<T>(int id, out T value)
		{
			value = default;
			var data = ReadData(id, TypeValue.Enum, true);
			if (data != null)
			{
				var wrap = new DataWrapper<StringParam>(data);
				value = (T)Enum.Parse(typeof(T), wrap.Value.Value);
			}
			return data != null;
		}

		public object ReadObject(int id, Type t)
		{
			// Reads the raw bytes of the record directly, without a DataWrapper, deserializing
			// them as t.
			return DataSerializer.ReadBIN(FindData(id).Data, t);
		}

		/// <summary>
		/// Conditional("DEBUG") removes calls in other builds; enum types have Enum as their direct
		/// base, so anything else throws with its full name.
		/// </summary>
		[Conditional("DEBUG")]
		public static void TestEnum(Type t)
		{
			if (t.BaseType != typeof(Enum))
			{
				throw new TypeAccessException(t.FullName);
			}
		}

		/// <summary>
		/// Pairs with WriteSpecialEnum; the text is parsed by name, just as enums are.
		/// </summary>
		public T ReadSpecialEnum<T>(int id)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.Object));
			return (T)Enum.Parse(typeof(T), wrap.Value.Value);
		}

		/// <summary>
		/// The constructor deserializes the existing record, the nested initializer sets
		/// Value.Value on that DoubleParam, and UpdateData serializes it back into the same
		/// DataRec, so the dictionary entry changes in place and the stored Type string is left as
		/// it was. No method here adds new ids. The other Write methods follow the same steps.
		/// </summary>
		public void WriteDouble(int id, double value)
		{
			var wrap = new DataWrapper<DoubleParam>(ReadData(id, TypeValue.Double)) { Value = { Value = value } };
			wrap.UpdateData();
		}

		public void WriteBool(int id, bool value)
		{

			var wrap = new DataWrapper<BoolParam>(ReadData(id, TypeValue.Bool)) { Value = { Value = value } };
			wrap.UpdateData();
		}

		public void WriteInt(int id, int value)
		{
			var wrap = new DataWrapper<IntParam>(ReadData(id, TypeValue.Int)) { Value = { Value = value } };
			wrap.UpdateData();
		}

		public void WriteString(int id, string value)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.String)) { Value = { Value = value } };
			wrap.UpdateData();
		}

		public void WriteEnum<T>(int id, T value, TypeValue typeValue = TypeValue.Enum)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, typeValue)) { Value = { Value = value.ToString() } };
			wrap.UpdateData();
		}

		public void WriteEnum(int id, object value)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.Enum)) { Value = { Value = value.ToString() } };
			wrap.UpdateData();
		}

		public void WriteEnum(int id, int value, Type enumType)
		{
			// Enum.ToObject gives the member for the number, and its ToString is the name; a
			// number with no named member is stored as its digits, for example "7".
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.Enum)) { Value = { Value = Enum.ToObject(enumType, value).ToString() } };
			wrap.UpdateData();
		}

		// odstupnovane typy - enum objekty, seznamy a kombinace
		public void WriteSpecialEnum<T>(int id, T value)
		{
			var wrap = new DataWrapper<StringParam>(ReadData(id, TypeValue.Object)) { Value = { Value = value.ToString() } };
			wrap.UpdateData();
		}

		// Object must be DataContract class
		public void WriteObject<T>(int id, T value) where T : class, new()
		{
			// Replaces the whole object instead of setting a nested field, then serializes it.
			var wrap = new DataWrapper<T>(ReadData(id, TypeValue.Object)) { Value = value };
			wrap.UpdateData();
		}

		public bool ContainsId(int id)
		{
			return Data.ContainsKey(id);
		}

		/// <summary>
		/// Unlike ContainsId, returns the stored record itself, or null when absent.
		/// </summary>
		public DataRec FindData(int id)
		{
			if (Data.TryGetValue(id, out DataRec rec))
				return rec;

			return null;
		}
	}
}
