/*
 * Serializes every value of an immutable dictionary under one named root element and returns the
 * result as an XElement, using a temporary file as the buffer in between. Keys are not written;
 * each value is cast to TObject and passed to the serializer in the dictionary's enumeration
 * order.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace GALVENO
{
    public static partial class DictionaryExtension
    {
        public static XElement WriteXElement<TKey, TInterface, TObject>(this ImmutableDictionary<TKey, TInterface> collection, XmlSerializer ser, string name)
    where TInterface : class
    where TObject : class
        {
            // Without a supplied serializer, one is built for TObject.
            if (ser == null)
                ser = new XmlSerializer(typeof(TObject));

            string tmpFile = System.IO.Path.GetTempFileName();
            System.IO.Stream stream = null;
            try
            {
                stream = new FileStream(tmpFile, FileMode.OpenOrCreate, FileAccess.ReadWrite);

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = System.Text.Encoding.Unicode;
                settings.OmitXmlDeclaration = false;
                settings.NewLineOnAttributes = false;

                // Disposing the writer at the end of this block flushes its output, which must
                // happen before the stream is rewound and read back; the stream itself stays open
                // for that read.
                using (System.Xml.XmlWriter oWriter = System.Xml.XmlWriter.Create(stream, settings))
                {
                    oWriter.WriteStartElement(name);
                    foreach (KeyValuePair<TKey, TInterface> kp in collection)
                    {
                        // Values that are not TObject become null here.
                        TObject obj = kp.Value as TObject;

                        ser.Serialize(oWriter, obj);
                    }
                    oWriter.WriteEndElement();
                }

                stream.Seek(0, SeekOrigin.Begin);
                XElement elRet = XElement.Load(stream);
                return elRet;
            }
            finally
            {
                // Closing the stream before deleting the temporary file lets the delete succeed.
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    System.IO.File.Delete(tmpFile);
                }
            }
        }


    }
}
