// Part of the Tortetra Engineer stand-in: reading and writing the JSON files of the exchange
// folders the way the SDK's folder monitor and file writer expect them.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;

namespace TortetraEngineer
{
    internal static class Mailbox
    {
        /// <summary>
        /// Takes the oldest file matching the pattern out of the folder (read, then deleted), or
        /// null when there is none or it can't be read whole yet.
        /// </summary>
        internal static JObject Take(string folder, string pattern, out string fileName)
        {
            fileName = null;
            if (!Directory.Exists(folder))
            {
                return null;
            }
            var file = new DirectoryInfo(folder).GetFiles(pattern).OrderBy(f => f.CreationTimeUtc).FirstOrDefault();
            if (file == null)
            {
                return null;
            }
            try
            {
                var json = JObject.Parse(File.ReadAllText(file.FullName));
                File.Delete(file.FullName);
                fileName = file.Name;
                return json;
            }
            catch (IOException)
            {
                return null;
            }
            catch (JsonReaderException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes under a hidden temporary name and renames, so the reader never sees half a file.
        /// </summary>
        internal static string Put(string folder, string prefix, JToken content)
        {
            Directory.CreateDirectory(folder);
            string name = prefix + Guid.NewGuid().ToString("N") + ".json";
            string temporary = Path.Combine(folder, "." + name + ".tmp");
            string path = Path.Combine(folder, name);
            File.WriteAllText(temporary, content.ToString(Formatting.Indented));
            File.Move(temporary, path);
            return path;
        }
    }
}
