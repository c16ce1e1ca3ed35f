// Stand-in for Perst's object serialization (the Perst object database): writes the object graph
// reachable from the root to a stream and reads it back. Each object's fields are stored by name
// (fields marked NonSerialized and delegates are skipped); collections of the .NET class library
// that implement ISerializable are stored through it. Persistent objects keep their object ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Perst.Impl
{
	internal static class Tags
	{
		internal const string Magic = "PERST-STAND-IN/1";
		internal const byte Null = 0;
		internal const byte Ref = 1;
		internal const byte String = 2;
		internal const byte Primitive = 3;
		internal const byte Enum = 4;
		internal const byte Struct = 5;
		internal const byte Type = 6;

		internal const byte KindFields = 0;
		internal const byte KindArray = 1;
		internal const byte KindSerializable = 2;

		internal static readonly StreamingContext Context = new StreamingContext(StreamingContextStates.Persistence);

		private static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		/// <summary>Stored fields of a type and its base types.</summary>
		internal static FieldInfo[] Fields(Type type)
		{
			lock (fieldCache)
			{
				if (fieldCache.TryGetValue(type, out var fields))
				{
					return fields;
				}

				var list = new List<FieldInfo>();
				for (var t = type; t != null && t != typeof(object); t = t.BaseType)
				{
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType) || f.FieldType.IsPointer
							|| f.FieldType == typeof(IntPtr) || f.FieldType == typeof(UIntPtr))
						{
							continue;
						}

						list.Add(f);
					}
				}

				fields = list.ToArray();
				fieldCache[type] = fields;
				return fields;
			}
		}

		internal static ConstructorInfo SerializationConstructor(Type type)
		{
			return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new[] { typeof(SerializationInfo), typeof(StreamingContext) }, null);
		}

		internal static string Key(FieldInfo f)
		{
			return f.DeclaringType.Name + "." + f.Name;
		}

		/// <summary>Class-library types that are stored through their ISerializable members.</summary>
		internal static bool UsesISerializable(Type type)
		{
			if (!typeof(ISerializable).IsAssignableFrom(type) || type.IsArray)
			{
				return false;
			}

			var asm = type.Assembly;
			return asm == typeof(object).Assembly || asm == typeof(Uri).Assembly || asm == typeof(HashSet<>).Assembly;
		}

		/// <summary>Values that are not stored (they are read back as null).</summary>
		internal static bool IsTransient(object value)
		{
			return value is Delegate || value is Storage || value is MemberInfo && !(value is System.Type)
				|| value is System.Threading.Thread || value is Stream || value is IntPtr || value is UIntPtr;
		}
	}

	internal sealed class ReferenceComparer : IEqualityComparer<object>
	{
		internal static readonly ReferenceComparer Instance = new ReferenceComparer();

		public new bool Equals(object x, object y) => ReferenceEquals(x, y);

		public int GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
	}

	internal sealed class GraphWriter
	{
		private readonly Storage storage;
		private readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceComparer.Instance);
		private readonly List<object> order = new List<object>();
		private readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
		private readonly List<Type> types = new List<Type>();
		private readonly List<Persistent> persistent = new List<Persistent>();
		private readonly Dictionary<object, SerializationInfo> infos = new Dictionary<object, SerializationInfo>(ReferenceComparer.Instance);

		internal GraphWriter(Storage storage)
		{
			this.storage = storage;
		}

		internal IEnumerable<Persistent> PersistentObjects => persistent;

		internal void Write(Stream stream, object root)
		{
			var body = new MemoryStream();
			var w = new BinaryWriter(body);
			int rootId = root == null || Tags.IsTransient(root) ? -1 : IdOf(root);
			for (int i = 0; i < order.Count; i++)
			{
				WriteBody(w, order[i]);
			}

			w.Flush();
			foreach (var p in persistent)
			{
				p.ClearModified();
			}

			var h = new BinaryWriter(stream);
			h.Write(Tags.Magic);
			h.Write(storage.NextOid);
			h.Write(rootId);
			h.Write(types.Count);
			foreach (var t in types)
			{
				h.Write(t.FullName ?? t.Name);
				h.Write(t.AssemblyQualifiedName ?? t.FullName);
			}

			h.Write(order.Count);
			foreach (var obj in order)
			{
				h.Write(TypeId(obj.GetType()));
				h.Write(obj is Persistent p ? p.Oid : 0);
				if (obj is Array a)
				{
					h.Write(Tags.KindArray);
					h.Write(a.Rank);
					for (int d = 0; d < a.Rank; d++)
					{
						h.Write(a.GetLength(d));
					}
				}
				else
				{
					h.Write(infos.ContainsKey(obj) ? Tags.KindSerializable : Tags.KindFields);
				}
			}

			h.Write(body.Length);
			h.Flush();
			body.WriteTo(stream);
			stream.Flush();
		}

		private int TypeId(Type t)
		{
			if (!typeIds.TryGetValue(t, out int id))
			{
				id = types.Count;
				types.Add(t);
				typeIds.Add(t, id);
			}

			return id;
		}

		private int IdOf(object obj)
		{
			if (ids.TryGetValue(obj, out int id))
			{
				return id;
			}

			id = order.Count;
			ids.Add(obj, id);
			order.Add(obj);
			if (obj is Persistent p)
			{
				bool isNew = p.Oid == 0;
				storage.MakePersistent(p);
				if (isNew || p.IsModified())
				{
					p.OnStore();
				}

				p.PackForStore();
				persistent.Add(p);
			}
			else if (Tags.UsesISerializable(obj.GetType()))
			{
				var info = new SerializationInfo(obj.GetType(), new FormatterConverter());
				((ISerializable)obj).GetObjectData(info, Tags.Context);
				// A class that hands its data to another class (a serialization surrogate) keeps
				// its fields instead.
				if (info.ObjectType == obj.GetType() && Tags.SerializationConstructor(obj.GetType()) != null)
				{
					infos.Add(obj, info);
				}
			}

			TypeId(obj.GetType());
			return id;
		}

		private void WriteBody(BinaryWriter w, object obj)
		{
			if (obj is Array a)
			{
				foreach (var item in a)
				{
					WriteValue(w, item);
				}
			}
			else if (infos.TryGetValue(obj, out var info))
			{
				w.Write(info.MemberCount);
				foreach (SerializationEntry e in info)
				{
					w.Write(e.Name);
					WriteValue(w, e.Value);
				}
			}
			else
			{
				WriteFields(w, obj);
			}
		}

		private void WriteFields(BinaryWriter w, object obj)
		{
			var fields = Tags.Fields(obj.GetType());
			w.Write(fields.Length);
			foreach (var f in fields)
			{
				w.Write(Tags.Key(f));
				WriteValue(w, f.GetValue(obj));
			}
		}

		private void WriteValue(BinaryWriter w, object value)
		{
			if (value == null || Tags.IsTransient(value))
			{
				w.Write(Tags.Null);
				return;
			}

			var t = value.GetType();
			if (value is string s)
			{
				w.Write(Tags.String);
				w.Write(s);
			}
			else if (value is System.Type type)
			{
				w.Write(Tags.Type);
				w.Write(type.AssemblyQualifiedName ?? type.FullName);
			}
			else if (t.IsEnum)
			{
				w.Write(Tags.Enum);
				w.Write(TypeId(t));
				WritePrimitive(w, Convert.ChangeType(value, Enum.GetUnderlyingType(t)));
			}
			else if (t.IsPrimitive || value is decimal || value is DateTime)
			{
				WritePrimitive(w, value);
			}
			else if (t.IsValueType)
			{
				w.Write(Tags.Struct);
				w.Write(TypeId(t));
				WriteFields(w, value);
			}
			else
			{
				w.Write(Tags.Ref);
				w.Write(IdOf(value));
			}
		}

		private static void WritePrimitive(BinaryWriter w, object value)
		{
			w.Write(Tags.Primitive);
			var code = Type.GetTypeCode(value.GetType());
			w.Write((byte)code);
			switch (code)
			{
				case TypeCode.Boolean: w.Write((bool)value); break;
				case TypeCode.Char: w.Write((char)value); break;
				case TypeCode.SByte: w.Write((sbyte)value); break;
				case TypeCode.Byte: w.Write((byte)value); break;
				case TypeCode.Int16: w.Write((short)value); break;
				case TypeCode.UInt16: w.Write((ushort)value); break;
				case TypeCode.Int32: w.Write((int)value); break;
				case TypeCode.UInt32: w.Write((uint)value); break;
				case TypeCode.Int64: w.Write((long)value); break;
				case TypeCode.UInt64: w.Write((ulong)value); break;
				case TypeCode.Single: w.Write((float)value); break;
				case TypeCode.Double: w.Write((double)value); break;
				case TypeCode.Decimal: w.Write((decimal)value); break;
				case TypeCode.DateTime: w.Write(((DateTime)value).ToBinary()); break;
				default: throw new StorageError("Unsupported primitive " + value.GetType());
			}
		}
	}

	internal sealed class GraphReader
	{
		private readonly Storage storage;
		private readonly Dictionary<int, object> existing;
		private readonly List<Persistent> persistent = new List<Persistent>();
		private readonly List<IDeserializationCallback> callbacks = new List<IDeserializationCallback>();
		private Type[] types;
		private object[] objects;

		/// <param name="existing">Objects (by object id) to read the stored state into, for a
		/// rollback; empty when the file is opened.</param>
		internal GraphReader(Storage storage, Dictionary<int, object> existing)
		{
			this.storage = storage;
			this.existing = existing;
		}

		internal IEnumerable<Persistent> PersistentObjects => persistent;

		internal object Read(Stream stream, out int nextOid)
		{
			var r = new BinaryReader(stream);
			if (r.ReadString() != Tags.Magic)
			{
				throw new StorageError("Not a database file");
			}

			nextOid = r.ReadInt32();
			int rootId = r.ReadInt32();
			types = new Type[r.ReadInt32()];
			for (int i = 0; i < types.Length; i++)
			{
				string fullName = r.ReadString();
				string aqn = r.ReadString();
				types[i] = storage.ResolveType(fullName, aqn);
			}

			objects = new object[r.ReadInt32()];
			var kinds = new byte[objects.Length];
			for (int i = 0; i < objects.Length; i++)
			{
				var type = types[r.ReadInt32()];
				int oid = r.ReadInt32();
				kinds[i] = r.ReadByte();
				if (kinds[i] == Tags.KindArray)
				{
					var lengths = new int[r.ReadInt32()];
					for (int d = 0; d < lengths.Length; d++)
					{
						lengths[d] = r.ReadInt32();
					}

					objects[i] = Array.CreateInstance(type.GetElementType(), lengths);
				}
				else if (oid != 0 && existing.TryGetValue(oid, out var obj) && obj.GetType() == type)
				{
					objects[i] = obj;
				}
				else
				{
					objects[i] = type == typeof(string) ? string.Empty : FormatterServices.GetUninitializedObject(type);
				}

				if (objects[i] is Persistent p)
				{
					p.AssignStorage(storage);
					p.AssignOid(oid);
					persistent.Add(p);
				}
			}

			r.ReadInt64();
			for (int i = 0; i < objects.Length; i++)
			{
				ReadBody(r, objects[i], kinds[i]);
			}

			foreach (var c in callbacks)
			{
				c.OnDeserialization(null);
			}

			foreach (var p in persistent)
			{
				p.UnpackAfterLoad();
				p.ClearModified();
			}

			return rootId < 0 ? null : objects[rootId];
		}

		/// <summary>Calls OnLoad of every object read, the objects found last first, so that an
		/// object is loaded after the objects it refers to.</summary>
		internal void RunOnLoad()
		{
			for (int i = persistent.Count - 1; i >= 0; i--)
			{
				persistent[i].OnLoad();
			}
		}

		private void ReadBody(BinaryReader r, object obj, byte kind)
		{
			if (kind == Tags.KindArray)
			{
				var a = (Array)obj;
				var index = new int[a.Rank];
				for (int n = 0; n < a.Length; n++)
				{
					int rest = n;
					for (int d = a.Rank - 1; d >= 0; d--)
					{
						int len = a.GetLength(d);
						index[d] = len == 0 ? 0 : rest % len;
						rest = len == 0 ? 0 : rest / len;
					}

					a.SetValue(ReadValue(r), index);
				}
			}
			else if (kind == Tags.KindSerializable)
			{
				var type = obj.GetType();
				var info = new SerializationInfo(type, new FormatterConverter());
				int count = r.ReadInt32();
				for (int n = 0; n < count; n++)
				{
					string name = r.ReadString();
					object value = ReadValue(r);
					info.AddValue(name, value, value?.GetType() ?? typeof(object));
				}

				var ctor = Tags.SerializationConstructor(type);
				if (ctor == null)
				{
					throw new StorageError("Class " + type + " cannot be read back");
				}

				ctor.Invoke(obj, new object[] { info, Tags.Context });
				if (obj is IDeserializationCallback callback)
				{
					callbacks.Add(callback);
				}
			}
			else
			{
				ReadFields(r, obj);
			}
		}

		private void ReadFields(BinaryReader r, object obj)
		{
			var fields = Tags.Fields(obj.GetType());
			int count = r.ReadInt32();
			for (int n = 0; n < count; n++)
			{
				string key = r.ReadString();
				object value = ReadValue(r);
				var f = fields.FirstOrDefault(x => Tags.Key(x) == key);
				if (f == null)
				{
					continue;
				}

				if (value != null && !f.FieldType.IsInstanceOfType(value))
				{
					// A field whose type changed since the file was written keeps its default.
					continue;
				}

				f.SetValue(obj, value);
			}
		}

		private object ReadValue(BinaryReader r)
		{
			byte tag = r.ReadByte();
			switch (tag)
			{
				case Tags.Null:
					return null;
				case Tags.Ref:
					return objects[r.ReadInt32()];
				case Tags.String:
					return r.ReadString();
				case Tags.Type:
					return Type.GetType(r.ReadString(), false);
				case Tags.Enum:
					{
						var type = types[r.ReadInt32()];
						object underlying = ReadValue(r);
						return Enum.ToObject(type, underlying);
					}
				case Tags.Primitive:
					return ReadPrimitive(r);
				case Tags.Struct:
					{
						var type = types[r.ReadInt32()];
						object boxed = FormatterServices.GetUninitializedObject(type);
						ReadFields(r, boxed);
						return boxed;
					}
				default:
					throw new StorageError("Database file is corrupted");
			}
		}

		private static object ReadPrimitive(BinaryReader r)
		{
			var code = (TypeCode)r.ReadByte();
			switch (code)
			{
				case TypeCode.Boolean: return r.ReadBoolean();
				case TypeCode.Char: return r.ReadChar();
				case TypeCode.SByte: return r.ReadSByte();
				case TypeCode.Byte: return r.ReadByte();
				case TypeCode.Int16: return r.ReadInt16();
				case TypeCode.UInt16: return r.ReadUInt16();
				case TypeCode.Int32: return r.ReadInt32();
				case TypeCode.UInt32: return r.ReadUInt32();
				case TypeCode.Int64: return r.ReadInt64();
				case TypeCode.UInt64: return r.ReadUInt64();
				case TypeCode.Single: return r.ReadSingle();
				case TypeCode.Double: return r.ReadDouble();
				case TypeCode.Decimal: return r.ReadDecimal();
				case TypeCode.DateTime: return DateTime.FromBinary(r.ReadInt64());
				default: throw new StorageError("Database file is corrupted");
			}
		}
	}
}
