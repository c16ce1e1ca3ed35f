using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using SyneLin.PictureGallery.Model;
using SyneLin.Templates;

namespace SyneLin.PictureGallery
{
    /// <summary>
    /// Reads and writes the gallery's files: the manifests and the entries (an entry's file holds
    /// its runtime type's name and the entry serialized as XML).
    /// </summary>
    internal static class PictureGalleryHelper
    {
        private const string TypeAttribute = "Type";

        public static void SerializeGaleryItemInstance(string fileName, IPictureGalleryItem item)
        {
            if (item == null)
            {
                return;
            }

            var content = new XDocument();
            using (XmlWriter writer = content.CreateWriter())
            {
                new XmlSerializer(item.GetType()).Serialize(writer, item);
            }

            var file = new XDocument(new XElement("GalleryItem",
                new XAttribute(TypeAttribute, item.GetType().AssemblyQualifiedName),
                content.Root));
            file.Save(fileName);
        }

        /// <summary>
        /// Reads the entry stored in the file (a plain name in rootFolder); item stays as it was
        /// when the file is missing or does not read.
        /// </summary>
        public static bool TryCreateGaleryItemInstance(string templateFileName, string rootFolder, ref IPictureGalleryItem item)
        {
            string fileName = Path.Combine(rootFolder, templateFileName);
            if (!File.Exists(fileName))
            {
                return false;
            }

            try
            {
                XElement root = XDocument.Load(fileName).Root;
                Type type = Type.GetType((string)root.Attribute(TypeAttribute) ?? string.Empty);
                XElement content = root.FirstNode as XElement;
                if (type == null || content == null || !typeof(IPictureGalleryItem).IsAssignableFrom(type))
                {
                    return false;
                }

                using (XmlReader reader = content.CreateReader())
                {
                    item = (IPictureGalleryItem)new XmlSerializer(type).Deserialize(reader);
                }

                return true;
            }
            catch (Exception ex) when (ex is XmlException || ex is InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>Reads the manifest file (a name in rootFolder); false when missing or unreadable.</summary>
        public static bool TryCreateManifestInstance(string rootFolder, string manifestFileName, out TemplateFileManifest manifest)
        {
            manifest = null;
            string fileName = Path.Combine(rootFolder, manifestFileName ?? string.Empty);
            if (!File.Exists(fileName))
            {
                return false;
            }

            try
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    manifest = new XmlSerializer(typeof(TemplateFileManifest)).Deserialize(stream) as TemplateFileManifest;
                }
            }
            catch (InvalidOperationException)
            {
                manifest = null;
            }

            return manifest != null;
        }

        public static void SerializeManifest(string fileName, TemplateFileManifest manifest)
        {
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.Unicode))
            {
                new XmlSerializer(typeof(TemplateFileManifest)).Serialize(writer, manifest);
            }
        }
    }
}
