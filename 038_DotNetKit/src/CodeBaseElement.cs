/*
 * Plain data holder for a code base entry: its link, version, DLL and identity names, its source
 * XElement, and its binding redirect old and new versions.
 */
using System.Xml.Linq;

namespace DotNetKit
{
    public class CodeBaseElement
    {
        public string Href { get; set; }
        public string Version { get; set; }
        public string DllName { get; set; }
        public string IdentityName { get; set; }
        public XElement XmlElement { get; set; }
        public string BindingRedirectOldVersion { get; set; }
        public string BindingRedirectNewVersion { get; set; }
    }
}
