using System.IO;
using System.Xml.Serialization;

namespace Elteza.PE.Checkbot.Plugin
{
    internal static class Tools
    {
        /// <summary>
        /// Reads the XML the host exports (IProjectService.GetObjects). Null when there is none or
        /// it is not a <typeparamref name="T"/>.
        /// </summary>
        public static T DeserializeModel<T>(string xml) where T : class
        {
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }

            try
            {
                using (var reader = new StringReader(xml))
                {
                    return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
                }
            }
            catch (System.InvalidOperationException)
            {
                return null;
            }
        }
    }
}
