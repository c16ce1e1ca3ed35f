/*
 * Turns objects into XML or binary DataContract form and back, using files, streams, byte arrays
 * or strings. The file and byte-array overloads check their input and then hand off to the stream
 * overloads, which do the actual serialization. A missing file or a null buffer gives null instead
 * of an exception. Binary output uses XmlDictionaryWriter's binary format, and XML output is
 * tab-indented with no declaration. DataSerializer<D> wraps each call with typeof(D) and casts the
 * result.
 */
using System;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;

namespace SyneLin.Common
{
	public static class DataSerializer
	{
		public static Object ReadXML(string fileName, Type t)
		{
			// A missing file returns null, so callers must handle null as well as exceptions.
			if (!File.Exists(fileName))
				return null;

			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var obj = ReadXML(fs, t);
				fs.Close();
				return obj;
			}
		}

		public static Object ReadXML(System.IO.Stream stream, Type t)
		{
			Object data = null;
			try
			{
				// Max quotas lift the reader's size limits; verifyObjectName true makes ReadObject
				// require that the root element match the contract of t.
				using (XmlDictionaryReader xrd = XmlDictionaryReader.CreateTextReader(stream, XmlDictionaryReaderQuotas.Max))
				{
					data = new DataContractSerializer(t).ReadObject(xrd, true);
					xrd.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			return data;
		}

		public static Object ReadXML(byte[] buffer, Type t)
		{
			if (buffer == null)
				return null;

			Object data = null;
			try
			{
				using (XmlDictionaryReader xrd = XmlDictionaryReader.CreateTextReader(buffer, XmlDictionaryReaderQuotas.Max))
				{
					data = new DataContractSerializer(t).ReadObject(xrd, true);
					xrd.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			return data;
		}

		public static void WriteXML(string fileName, object data, Type t)
		{
			// FileMode.Create truncates an existing file before writing.
			using (FileStream fs = new FileStream(fileName, FileMode.Create))
			{
				WriteXML(fs, data, t);
				fs.Close();
			}
		}

		public static void WriteXML(System.IO.Stream stream, object data, Type t)
		{
			XmlWriterSettings settings = new XmlWriterSettings
			{
				Indent = true,
				IndentChars = "\t",
				OmitXmlDeclaration = true
			};

			using (XmlWriter xwr = XmlWriter.Create(stream, settings))
			{
				DataContractSerializer dcs = new DataContractSerializer(t);
				dcs.WriteObject(xwr, data);
			}
		}

		public static Object ReadXMLString(string xmlString, Type t)
		{
			Object data = null;
			try
			{
				using (XmlReader reader = XmlReader.Create(new StringReader(xmlString)))
				{
					data = new DataContractSerializer(t).ReadObject(reader, true);
					reader.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			return data;
		}

		/// <summary>
		/// Serializes under data's runtime type, so a derived instance is written with its own
		/// contract, unlike the generic version, which uses typeof(D).
		/// </summary>
		public static string WriteToXmlString(object data)
		{
			using (MemoryStream stm = new MemoryStream())
			{
				Type t = data.GetType();
				WriteXML(stm, data, t);
				// Writing leaves the position at the end; without the reset, ReadToEnd would
				// return an empty string.
				stm.Position = 0;
				return new StreamReader(stm).ReadToEnd();
			}
		}

		public static Object ReadBIN(string fileName, Type t)
		{
			if (!File.Exists(fileName))
				return null;

			using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				var obj = ReadBIN(fs, t);
				fs.Close();
				return obj;
			}
		}

		public static Object ReadBIN(System.IO.Stream stream, Type t)
		{
			Object data = null;
			try
			{
				using (XmlDictionaryReader xrd = XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max))
				{
					data = new DataContractSerializer(t).ReadObject(xrd, true);
					xrd.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			return data;
		}

		public static void WriteBIN(string fileName, Object data, Type t)
		{
			using (FileStream fs = new FileStream(fileName, FileMode.Create))
			{
				WriteBIN(fs, data, t);
				fs.Close();
			}
		}

		public static void WriteBIN(System.IO.Stream stream, Object data, Type t)
		{
			try
			{
				var xwr = XmlDictionaryWriter.CreateBinaryWriter(stream);
				var dcs = new DataContractSerializer(t);
				dcs.WriteObject(xwr, data);
				// Flush pushes the buffered binary output into the stream before the caller reads
				// it.
				xwr.Flush();
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static byte[] WriteBIN(Object data, Type t)
		{
			using (var stream = new MemoryStream())
			{
				WriteBIN(stream, data, t);
				// Shrinks the buffer to the written length so GetBuffer returns exactly the
				// payload; for example, 37 bytes in a 256-byte buffer become a 37-byte array.
				stream.Capacity = (int)stream.Length;
				return stream.GetBuffer();
			}
		}

		public static Object ReadBIN(byte[] data, Type t)
		{
			if (data == null)
				return null;

			using (var stream = new MemoryStream(data))
			{
				return ReadBIN(stream, t);
			}
		}
	}

	/// <summary>
	/// Typed front end: each member passes typeof(D) and casts back, so a null result stays null.
	/// </summary>
	public static class DataSerializer<D> where D : class
	{
		public static D ReadXML(string fileName)
		{
			return (D)DataSerializer.ReadXML(fileName, typeof(D));
		}

		public static D ReadXML(System.IO.Stream stream)
		{
			return (D)DataSerializer.ReadXML(stream, typeof(D));
		}

		public static D ReadXML(byte[] buffer)
		{
			return (D)DataSerializer.ReadXML(buffer, typeof(D));
		}

		public static D ReadXmlFromString(string xmlString)
		{
			return (D)DataSerializer.ReadXMLString(xmlString, typeof(D));
		}

		public static void WriteXML(string fileName, D data)
		{
			DataSerializer.WriteXML(fileName, data, typeof(D));
		}

		public static void WriteXML(System.IO.Stream stream, D data)
		{
			DataSerializer.WriteXML(stream, data, typeof(D));
		}

		public static string WriteToXmlString(D obj)
		{
			// This works because WriteXML disposes its XmlWriter, which flushes it, and leaves
			// CloseOutput false, so the MemoryStream is still open here.
			using (MemoryStream stm = new MemoryStream())
			{
				DataSerializer.WriteXML(stm, obj, typeof(D));
				stm.Position = 0;
				string res = new StreamReader(stm).ReadToEnd();
				return res;
			}
		}

		public static D ReadBIN(string fileName)
		{
			return (D)DataSerializer.ReadBIN(fileName, typeof(D));
		}

		public static D ReadBIN(System.IO.Stream stream)
		{
			return (D)DataSerializer.ReadBIN(stream, typeof(D));
		}

		public static void WriteBIN(string fileName, D data)
		{
			DataSerializer.WriteBIN(fileName, data, typeof(D));
		}

		public static void WriteBIN(System.IO.Stream stream, D data)
		{
			DataSerializer.WriteBIN(stream, data, typeof(D));
		}

		public static byte[] WriteBIN(D data)
		{
			return DataSerializer.WriteBIN(data, typeof(D));
		}

		public static D ReadBIN(byte[] data)
		{
			return (D)DataSerializer.ReadBIN(data, typeof(D));
		}
	}
}
