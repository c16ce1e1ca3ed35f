using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;

namespace SyneLin.TemplateFileManagerUI.Tools
{
    /// <summary>
    /// Reading and writing of a template's manifest in the store, and running on the UI thread.
    /// </summary>
    public static class TFMHelper
    {
        /// <summary>
        /// Reads the manifest of the record (its template file name plus ".manifest" in the store's
        /// folder); false for no record, a missing file or a manifest that does not read.
        /// </summary>
        public static bool TryCreateManifestInstance(ITemplateFilesManager manager, IIndexRecord record, out TemplateFileManifest manifest)
        {
            manifest = null;
            if (manager == null || record == null)
            {
                return false;
            }

            string fileName = Path.Combine(manager.GetRootDirectory(), record.FileName + ".manifest");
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

        /// <summary>Writes the manifest (UTF-16, as the commands write it), replacing the file.</summary>
        public static void SerializeManifest(string fileName, TemplateFileManifest manifest)
        {
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.Unicode))
            {
                new XmlSerializer(typeof(TemplateFileManifest)).Serialize(writer, manifest);
            }
        }

        /// <summary>
        /// Runs the action on the application's UI thread (at once when called there or when there
        /// is no application).
        /// </summary>
        public static void InvokeOnUIThread(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }
    }
}
