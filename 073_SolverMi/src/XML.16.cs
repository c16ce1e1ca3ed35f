using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolverMi {
    public partial class XML {
        /// <summary>
        /// Reads the solver input (root element solver_input) from the XML file into input. The
        /// path is taken as given (ref: a relative one is made full). False with the exception in
        /// error when the file cannot be read.
        /// </summary>
        public static bool Load(ref string filePath, ref solver_input input, out Exception error) {
            error = null;
            try {
                filePath = Path.GetFullPath(filePath);
                XmlSerializer xs = new XmlSerializer(typeof(solver_input));
                using (XmlReader reader = XmlReader.Create(filePath, new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true })) {
                    input = (solver_input)xs.Deserialize(reader);
                }
                return input != null;
            } catch (Exception ex) {
                error = ex;
                return false;
            }
        }

        /// <summary>
        /// Writes the solver input as XML (UTF-8, indented), the form <see cref="Load"/> reads.
        /// False with the exception in error when the file cannot be written.
        /// </summary>
        public static bool Save(string filePath, solver_input input, out Exception error) {
            error = null;
            try {
                XmlSerializer xs = new XmlSerializer(typeof(solver_input));
                var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
                using (XmlWriter writer = XmlWriter.Create(filePath, settings)) {
                    xs.Serialize(writer, input);
                }
                return true;
            } catch (Exception ex) {
                error = ex;
                return false;
            }
        }

        /// <summary>The solver input as JSON (the same members as the XML form); false when it cannot be read.</summary>
        public static bool LoadJSON(ref string filePath, ref solver_input input) {
            try {
                filePath = Path.GetFullPath(filePath);
                input = Newtonsoft.Json.JsonConvert.DeserializeObject<solver_input>(File.ReadAllText(filePath, Encoding.UTF8));
                return input != null;
            } catch (Exception) {
                return false;
            }
        }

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
