using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Text;
using GALVENO.DataModel;

namespace GALVENO
{
	/// <summary>
	/// Contains extension methods for the <see cref="IDictionary{TKey,TValue}"/> interface.
	/// </summary>
	public static partial class DictionaryExtension
	{
		/// <summary>
		/// Deserializes the <see cref="XElement"/> to the <see cref="IDictionary{TKey,TValue}"/>
		/// </summary>
		/// <typeparam name="TKey">The type of the key.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="collection">Dictionary where to deserialize to.</param>
		/// <param name="source">The <see cref="XElement"/> containing the serialized dictionary.</param>
		public static void ReadXElement<TKey, TValue>(
					this IDictionary<TKey, TValue> collection,
					XElement source)
		{
			// The element must hold an array of key-value helper items in XmlSerializer array
			// form. A complex key can't be an attribute: WriteXElement writes it as an element.
			var ser = typeof(IXmlSerializable).IsAssignableFrom(typeof(TKey))
				? KeyAsElementSerializer<TKey, TValue>.Instance
				: new XmlSerializer(typeof(DictionaryXmlSerializerHelper<TKey, TValue>[]));
			using (var reader = source.CreateReader())
			{
				var arrayObj = ser.Deserialize(reader) as DictionaryXmlSerializerHelper<TKey, TValue>[];
				if (arrayObj != null)
				{
					// Write clears the dictionary first, so its old entries are replaced, not
					// merged.
					DictionaryXmlSerializerHelper<TKey, TValue>.Write(arrayObj, ref collection);
				}
			}
		}


		/// <summary>
		/// Reads each child of the named element as TObject and keys it by Id, from IModelItem or
		/// else from a public Id property read by reflection; a missing element leaves the
		/// dictionary untouched.
		/// </summary>
		public static void ReadXElement<TInterface, TObject>(
			this IDictionary<int, TInterface> collection,
			XElement source,
			XmlSerializer ser, string name)
			where TInterface : class
			where TObject : class
		{
			var elem = source.Element(name);
			if (elem != null)
			{
				if (ser == null)
					ser = new XmlSerializer(typeof (TObject));
				foreach (var item in elem.Elements())
				{
					using (var reader = item.CreateReader())
					{
						object obj = ser.Deserialize(reader);
						// Items that deserialize to another type are skipped without notice.
						if (obj != null && obj is TObject)
						{
							var imi = obj as IModelItem;
							if (imi != null)
							{
								// Indexer assignment, so a repeated Id keeps the last item rather
								// than throwing.
								collection[imi.Id] = imi as TInterface;
							}
							else
							{
								// Needs TObject to have a public int Id property; otherwise the
								// reflection call throws.
								System.Int32 i = (System.Int32)typeof(TObject).GetProperty("Id").GetValue(obj, null);
								collection[i] = obj as TInterface;
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// The reader must sit on the start tag of the named wrapper element; it is consumed along
		/// with the end tag, so the reader ends after the wrapper.
		/// </summary>
		public static void ReadXmlElement<TKey, TInterface, TObject>(
				this IDictionary<TKey, TInterface> collection,
				XmlReader reader,
				XmlSerializer ser, string name)
				where TInterface : class
				where TObject : class
		{
			if (ser == null)
				ser = new XmlSerializer(typeof(DictionaryXmlSerializerHelper<TKey, TInterface, TObject>[]));
			
			// The wrapper must be read before deserializing, since the serializer expects the
			// array element next.
			reader.ReadStartElement(name);

			var arrayObj = ser.Deserialize(reader) as DictionaryXmlSerializerHelper<TKey, TInterface, TObject>[];
			if (arrayObj != null)
				DictionaryXmlSerializerHelper<TKey, TInterface, TObject>.Write(arrayObj, ref collection);

			reader.ReadEndElement();
		}

		/// <summary>
		/// Deserializes the <see cref="XmlReader"/> to the <see cref="IDictionary{TKey,TValue}"/>
		/// </summary>
		/// <typeparam name="TKey">The type of the key.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="collection">Dictionary where to deserialize to.</param>
		/// <param name="reader"><see cref="XmlReader"/> to be deserialized.</param>
		/// <param name="ser"><see cref="XmlSerializer"/> a serializer to be used.</param>
		/// <param name="name">The name of the parent XmlElement for the dictionary.</param>
		public static void ReadXmlElement<TKey, TValue>(
				this IDictionary<TKey, TValue> collection,
				XmlReader reader,
				XmlSerializer ser, string name)
		{
			if (ser == null)
				ser = new XmlSerializer(typeof(DictionaryXmlSerializerHelper<TKey, TValue>[]));
			
			reader.ReadStartElement(name);

			var arrayObj = ser.Deserialize(reader) as DictionaryXmlSerializerHelper<TKey, TValue>[];
			if (arrayObj != null)
				DictionaryXmlSerializerHelper<TKey, TValue>.Write(arrayObj, ref collection);

			reader.ReadEndElement();
		}

		/// <summary>
		/// Serializes the <see cref="IDictionary{TKey,TValue}"/> to the <see cref="XElement"/>
		/// </summary>
		/// <typeparam name="TKey">The type of the key.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="collection"><see cref="IDictionary{TKey,TValue}"/> to be serialized.</param>
		/// <returns>The <see cref="XElement"/> containing the serialized dictionary.</returns>
		public static XElement WriteXElement<TKey, TValue>(this IDictionary<TKey, TValue> collection)
			where TKey : IXmlSerializable
			where TValue : IXmlSerializable
		{
			// An empty dictionary gives an empty array, which still serializes to one root
			// element.
			var serArray = DictionaryXmlSerializerHelper<TKey, TValue>.ConvertFromDictionary(collection);
			var ser = KeyAsElementSerializer<TKey, TValue>.Instance;

			using (var ms = new MemoryStream())
			{
				ser.Serialize(ms, serArray);
				ms.Position = 0;
				return XElement.Load(ms);
			}
		}

		/// <summary>
		/// Unlike the other writers, values are written one by one as TObject without their keys,
		/// matching the Id-keyed ReadXElement overload.
		/// </summary>
		public static XElement WriteXElement<TKey, TInterface, TObject>(
			this IDictionary<TKey, TInterface> collection,
			XmlSerializer ser, string name)
			where TInterface : class
			where TObject : class
		{
			if (ser == null)
				ser = new XmlSerializer(typeof(TObject));
			// A temporary file backs the XML; it is removed in the finally block once the stream
			// exists.
			var tempFile = Path.GetTempFileName();

			Stream stream = null;
			try
			{
				stream = new FileStream(tempFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);

				var xws = new XmlWriterSettings()
				{
					Indent = true,
					Encoding = Encoding.Unicode,
					OmitXmlDeclaration = false,
					NewLineOnAttributes = false
				};

				using (var writer = XmlWriter.Create(stream, xws))
				{
					writer.WriteStartElement(name);
					foreach (var keyvalue in collection)
					{
						// Values that are not a TObject are passed on as null.
						ser.Serialize(writer, keyvalue.Value as TObject);
					}
					writer.WriteEndElement();
				}


				// The writer is disposed before this point, which flushes its output to the stream
				// before it is read back.
				stream.Seek(0, SeekOrigin.Begin);
				return XElement.Load(stream);
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
					stream.Dispose();
					File.Delete(tempFile);
				}
			}
		}

		public static void WriteXmlElement<TKey, TInterface, TObject>(
			this IDictionary<TKey, TInterface> collection,
			XmlWriter writer,
			XmlSerializer ser, string name)
			where TInterface : class
			where TObject : class
		{
			if (ser == null)
				ser = new XmlSerializer(typeof(DictionaryXmlSerializerHelper<TKey, TInterface, TObject>[]));
			
			writer.WriteStartElement(name);
			// Values that are not a TObject are stored as null, so they read back as null entries.
			var serArray = DictionaryXmlSerializerHelper<TKey, TInterface, TObject>.ConvertFromDictionary(collection);
			ser.Serialize(writer, serArray);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializes the <see cref="IDictionary{TKey,TValue}"/> to the <see cref="XmlWriter"/>
		/// </summary>
		/// <typeparam name="TKey">The type of the key.</typeparam>
		/// <typeparam name="TValue">The type of the value.</typeparam>
		/// <param name="collection"><see cref="IDictionary{TKey,TValue}"/> to be serialized.</param>
		/// <param name="writer"><see cref="XmlWriter"/> where the dictionary will be serialized</param>
		/// <param name="ser"><see cref="XmlSerializer"/> a serializer to be used.</param>
		/// <param name="name">The name of the parent XmlElement for the dictionary.</param>
		public static void WriteXmlElement<TKey, TValue>(
			this IDictionary<TKey, TValue> collection,
			XmlWriter writer,
			XmlSerializer ser, string name)
		{
			if (ser == null)
				ser = new XmlSerializer(typeof(DictionaryXmlSerializerHelper<TKey, TValue>[]));
			writer.WriteStartElement(name);
			var serArray = DictionaryXmlSerializerHelper<TKey, TValue>.ConvertFromDictionary(collection);
			ser.Serialize(writer, serArray);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Serializer for the helper array with Key written as an element, since a complex key
		/// can't be an attribute. It is built once per key and value type: the framework does not
		/// cache a serializer made with overrides, and each one generates a new assembly.
		/// </summary>
		private static class KeyAsElementSerializer<TKey, TValue>
		{
			private static XmlSerializer instance;

			public static XmlSerializer Instance
			{
				get
				{
					if (instance == null)
					{
						var overrides = new XmlAttributeOverrides();
						overrides.Add(typeof(DictionaryXmlSerializerHelper<TKey, TValue>), "Key", new XmlAttributes());
						instance = new XmlSerializer(typeof(DictionaryXmlSerializerHelper<TKey, TValue>[]), overrides);
					}
					return instance;
				}
			}
		}
	}

	/// <summary>
	/// Helper class to serialize <see cref="IDictionary{TKey,TValue}"/>
	/// usign the xml serialization.
	/// </summary>
	/// <typeparam name="TKey">The type of the key.</typeparam>
	/// <typeparam name="TValue">The type of the value.</typeparam>
	public class DictionaryXmlSerializerHelper<TKey, TValue>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryXmlSerializerHelper{TKey,TValue}"/> class.
		/// </summary>
		public DictionaryXmlSerializerHelper()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryXmlSerializerHelper{TKey,TValue}"/> class with concrete <paramref name="key"/> and <paramref name="value"/>.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		public DictionaryXmlSerializerHelper(TKey key, TValue value)
		{
			this.Key = key;
			this.Value = value;
		}

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>The key.</value>
		[XmlAttribute]
		public TKey Key { get; set; }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public TValue Value { get; set; }


		/// <summary>
		/// Entries keep the dictionary's enumeration order.
		/// </summary>
		public static DictionaryXmlSerializerHelper<TKey, TValue>[] ConvertFromDictionary(
			IDictionary<TKey, TValue> collection)
		{
			var result = new DictionaryXmlSerializerHelper<TKey, TValue>[collection.Count];
			var enumerator = collection.GetEnumerator();
			int i = 0;
			while (enumerator.MoveNext())
			{
				result[i] = new DictionaryXmlSerializerHelper<TKey, TValue>(
					enumerator.Current.Key,
					enumerator.Current.Value);
				++i;
			}
			return result;
		}

		public static Dictionary<TKey, TValue> ConvertToDictionary(
			DictionaryXmlSerializerHelper<TKey, TValue>[] collection)
		{
			// Add throws on a duplicate key in the serialized array.
			var result = new Dictionary<TKey, TValue>(collection.Length);
			foreach (var item in collection)
				result.Add(item.Key, item.Value);

			return result;
		}

		public static void Write(
				DictionaryXmlSerializerHelper<TKey, TValue>[] source,
				ref IDictionary<TKey, TValue> target)
		{
			// The target is cleared before filling, and a duplicate key in the source throws
			// partway through, leaving it only partly filled.
			target.Clear();
			foreach (var item in source)
				target.Add(item.Key, item.Value);
		}
	}

	public class DictionaryXmlSerializerHelper<TKey, TInterface, TObject>
		where TInterface : class
		where TObject : class
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryXmlSerializerHelper{TKey,TInterface,TObject}"/> class.
		/// </summary>
		public DictionaryXmlSerializerHelper()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DictionaryXmlSerializerHelper{TKey,TInterface,TObject}"/> class with concrete <paramref name="key"/> and <paramref name="value"/>.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <param name="value">The value.</param>
		public DictionaryXmlSerializerHelper(TKey key, TObject value)
		{
			this.Key = key;
			this.Value = value;
		}

		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>The key.</value>
		[XmlAttribute]
		public TKey Key { get; set; }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public TObject Value { get; set; }

		public static DictionaryXmlSerializerHelper<TKey, TInterface, TObject>[] ConvertFromDictionary(
			IDictionary<TKey, TInterface> collection)
		{
			var result = new DictionaryXmlSerializerHelper<TKey, TInterface, TObject>[collection.Count];
			var enumerator = collection.GetEnumerator();
			int i = 0;
			while (enumerator.MoveNext())
			{
				result[i] = new DictionaryXmlSerializerHelper<TKey, TInterface, TObject>(
					enumerator.Current.Key,
					enumerator.Current.Value as TObject);
				++i;
			}
			return result;
		}

		public static void Write(
			DictionaryXmlSerializerHelper<TKey, TInterface, TObject>[] source,
			ref IDictionary<TKey, TInterface> target)
		{
			// Clears first, then Add, so duplicate keys throw and values that are not a TInterface
			// are stored as null.
			target.Clear();
			foreach (var item in source)
				target.Add(item.Key, item.Value as TInterface);
		}
	}
}
