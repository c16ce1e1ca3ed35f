using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace SolverMi {
    public partial class XML {
        /// <summary>
        /// Validates the XML file against the XSD schema. Returns true when the file is valid;
        /// otherwise error holds every warning and error found, one per line.
        /// </summary>
        public static bool ValidateSchema(string xmlPath, string xsdPath, out string error) {
            StringBuilder sb = new StringBuilder();
            try {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(null, xsdPath);
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                settings.ValidationEventHandler += (s, e) => sb.AppendLine(e.Severity.ToString() + " (line " + e.Exception.LineNumber + "): " + e.Message);
                using (XmlReader reader = XmlReader.Create(xmlPath, settings)) {
                    while (reader.Read()) { }
                }
            } catch (System.Exception ex) {
                sb.AppendLine(ex.Message);
            }
            error = sb.ToString();
            return error.Length == 0;
        }
    }
}
