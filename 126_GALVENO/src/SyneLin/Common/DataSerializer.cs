/*
 * Converts objects to and from DataContractSerializer output in two encodings: indented text XML,
 * and the binary XML format of XmlDictionaryWriter. Each encoding works over files, streams, byte
 * arrays and strings. The file and byte-array overloads open a stream and hand it to the stream
 * overload, which holds the actual serializer call, so each encoding's behavior sits in one
 * method. A reader must be given the same type used for writing, because the root element is
 * checked against it. The generic class forwards to the non-generic one with typeof(D).
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace SyneLin.Common
{
    /// <summary>
    /// Data Contract based Serialization helpers
    /// </summary>
    public static class DataSerializer
    {
        #region XML Serialization
        /// <summary>
        /// Reads a data contract from file
        /// </summary>
        public static object ReadXML(string fileName, Type t)
        {
            // A missing file yields null instead of an exception, so callers must check the
            // result.
            if (!File.Exists(fileName))
                return null;
            object It;
            // FileShare.Read lets other readers open the file at the same time, but the open fails
            // while another handle holds it for writing.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                 It = ReadXML(stream, t);
                 stream.Close();
            }
            return It;
        }
        /// <summary>
        /// Reads a data contract from stream
        /// </summary>
        public static object ReadXML(Stream stream, Type t)
        {
            object data = null;
            try
            {
                // Max quotas lift the reader's default limits on depth, string length and array
                // length, so large contracts are not rejected.
                using (XmlDictionaryReader reader =
                        XmlDictionaryReader.CreateTextReader(stream, XmlDictionaryReaderQuotas.Max))
                {
                    DataContractSerializer ser =
                            new DataContractSerializer(t);
                    // Passing true makes ReadObject check that the root element name and namespace
                    // match the contract of t, throwing a SerializationException otherwise.
                    data = ser.ReadObject(reader, true);
                    reader.Close();
                }
            }
            catch (Exception exc)
            {
                throw exc ;
            }
            return data;
        }
        public static object ReadXML(byte[] buffer, Type t)
        {
            // A null buffer returns null rather than reaching the reader, matching the file
            // overload's null for a missing file.
            if (buffer == null)
                return null;
            object data = null;
            try
            {
                using (XmlDictionaryReader reader =
                        XmlDictionaryReader.CreateTextReader(buffer, XmlDictionaryReaderQuotas.Max))
                {
                    DataContractSerializer ser =
                            new DataContractSerializer(t);
                    data = ser.ReadObject(reader, true);
                    reader.Close();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return data;
        }

        /// <summary>
        /// Writes a data contract to a file          
        /// </summary>
        public static void WriteXML(string fileName, object data, Type t)
        {
            // FileMode.Create truncates an existing file before writing, so the old content is
            // lost even if serialization then throws.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                WriteXML(stream, data, t);
                stream.Close();
            }
        }

        /// <summary>
        /// Writes a data contract to a stream
        /// </summary>
        public static void WriteXML(Stream stream, object data, Type t)
        {
                // Output is tab-indented and has no XML declaration; the text readers here do not
                // require one.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.OmitXmlDeclaration = true;
                // With default settings the XmlWriter does not close the stream when disposed.
                // WriteToXmlString relies on this to rewind and read the stream back, and disposal
                // is what flushes the written XML into it.
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    DataContractSerializer ser = new DataContractSerializer(t);
                    ser.WriteObject(writer, data);
                    
                }
        }

        public static object ReadXMLString(string xmlString, Type t)
        {
            object data;
            try
            {               
                // Unlike the other text readers, this one uses XmlReader.Create with default
                // settings, not Max quotas; a null xmlString makes StringReader throw.
                using (XmlReader reader = XmlReader.Create(new StringReader(xmlString)))
                {
                    DataContractSerializer ser =
                            new DataContractSerializer(t);
                    data = ser.ReadObject(reader, true);
                    reader.Close();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return data;
        }

        public static string WriteToXmlString(object data)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The runtime type of data selects the contract, so null data throws a
                // NullReferenceException here.
                DataSerializer.WriteXML(stream, data, data.GetType());

                // Rewinding is required, otherwise ReadToEnd starts at the end of the written data
                // and returns an empty string.
                stream.Position = 0;

                String xmlContract = new StreamReader(stream).ReadToEnd();
                return xmlContract;
            }
        }

        #endregion

        #region BIN Serialization

        /// <summary>
        /// Reads a data contract from file
        /// </summary>
        public static object ReadBIN(string fileName, Type t)
        {
            // Same null-on-missing-file rule as ReadXML, but the stream is parsed as binary XML.
            if (!File.Exists(fileName))
                return null;
            object It;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                It = ReadBIN(stream, t);
                stream.Close();
            }
            return It;
        }
        /// <summary>
        /// Reads a data contract from stream
        /// </summary>
        public static object ReadBIN(Stream stream, Type t)
        {
            object data = null;
            try
            {
                // The binary reader only understands output of
                // XmlDictionaryWriter.CreateBinaryWriter, so data from the XML and BIN methods
                // cannot be read by each other.
                using (XmlDictionaryReader reader =
                        XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max))
                {
                    DataContractSerializer ser =
                            new DataContractSerializer(t);
                    data = ser.ReadObject(reader, true);
                    reader.Close();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return data;
        }

        /// <summary>
        /// Writes a data contract to a file          
        /// </summary>
        public static void WriteBIN(string fileName, object data, Type t)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                WriteBIN(stream, data, t);
                stream.Close();
            }
        }

        /// <summary>
        /// Writes a data contract to a stream
        /// </summary>
        public static void WriteBIN(Stream stream, object data, Type t)
        {
            try
            {
                XmlDictionaryWriter writer = XmlDictionaryWriter.CreateBinaryWriter(stream);
                DataContractSerializer ser = new DataContractSerializer(t);
                ser.WriteObject(writer, data);
                // The writer is never disposed, so Flush is what pushes its buffered bytes into
                // the stream before returning; without it the stream could be left short.
                writer.Flush();
            }
            catch (Exception exc)
            {
                throw exc ;
            }
        }
        public static byte[] WriteBIN(object data, Type t)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                WriteBIN(stream, data, t );
                // Trimming capacity to the written length makes GetBuffer return exactly the
                // serialized bytes: 37 bytes written into a 256-byte buffer come back as a 37-byte
                // array.
                stream.Capacity = (int)stream.Length;
                return stream.GetBuffer();                
            }
        }
        public static object ReadBIN(byte[] data, Type t)
        {
            if (data == null)
            {
                return null;
            }
            // A null array returns null above; otherwise the bytes are wrapped in a stream and
            // parsed by the binary stream reader.
            using (MemoryStream stream = new MemoryStream(data))
            {
                return ReadBIN(stream, t);
            }
        }
        #endregion
    }
    /// <summary>
    /// Data Contract based Serialization helpers
    /// </summary>
    public static class DataSerializer<D> where D : class
    {
        #region XML Serialization

        /// <summary>
        /// Reads a data contract from file
        /// </summary>
        public static D ReadXML(string fileName)
        {
            // The as cast turns a result of another type, or null, into null instead of throwing;
            // the class constraint on D is what permits as.
            return DataSerializer.ReadXML(fileName, typeof(D)) as D;
        }

        /// <summary>
        /// Reads a data contract from stream
        /// </summary>
        public static D ReadXML(Stream stream)
        {
            return DataSerializer.ReadXML(stream, typeof(D)) as D;
        }

        public static D ReadXML(byte[] buffer)
        {
            return DataSerializer.ReadXML(buffer, typeof(D)) as D;
        }
        public static D ReadXmlFromString(string xmlString)
        {
            return DataSerializer.ReadXMLString(xmlString, typeof(D)) as D;
        }

        /// <summary>
        /// Writes a data contract to a file          
        /// </summary>
        public static void WriteXML(string fileName, D data)
        {
            DataSerializer.WriteXML(fileName, data, typeof(D));
        }

        /// <summary>
        /// Writes a data contract to a stream
        /// </summary>
        public static void WriteXML(Stream stream, D data)
        {
            DataSerializer.WriteXML(stream, data, typeof(D));
        }

        public static string WriteToXmlString( D obj )
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // typeof(D), not the runtime type, selects the contract, so the string has the
                // root that ReadXmlFromString expects for D.
                DataSerializer.WriteXML(stream, obj, typeof(D));

                stream.Position = 0;

                String xmlContract = new StreamReader(stream).ReadToEnd();
                return xmlContract;
            }
         }
        #endregion

        #region BIN Serialization

        /// <summary>
        /// Reads a data contract from file
        /// </summary>
        public static D ReadBIN(string fileName)
        {
            return DataSerializer.ReadBIN(fileName, typeof(D)) as D;
        }

        /// <summary>
        /// Reads a data contract from stream
        /// </summary>
        public static D ReadBIN(Stream stream)
        {
            return DataSerializer.ReadBIN(stream, typeof(D)) as D;
        }

        /// <summary>
        /// Writes a data contract to a file          
        /// </summary>
        public static void WriteBIN(string fileName, D data)
        {
            DataSerializer.WriteBIN(fileName, data, typeof(D));
        }

        /// <summary>
        /// Writes a data contract to a stream
        /// </summary>
        public static void WriteBIN(Stream stream, D data)
        {
            DataSerializer.WriteBIN(stream, data, typeof(D));
        }
        public static byte[] WriteBIN(D data)
        {
            // Returns the trimmed array from the non-generic WriteBIN, which ReadBIN(byte[]) reads
            // back.
            return DataSerializer.WriteBIN(data, typeof(D));
        }
        public static D ReadBIN(byte[] data)
        {
            return DataSerializer.ReadBIN(data, typeof(D)) as D ;
        }
        #endregion
    }
}
