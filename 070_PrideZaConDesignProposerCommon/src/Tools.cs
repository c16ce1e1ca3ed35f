/*
 * Pulls the text of the first TypologyCode element out of an XML template. The template is given
 * either directly or as UTF-8 text encoded in Base64.
 */
using System;
using System.Text;
using System.Xml;

namespace PrideZa.ConDesignProposer.Common
{
    public static class Tools
    {
        public static string GetTypologyCodeFromBase64String(string base64String)
        {
            if (string.IsNullOrEmpty(base64String))
                return string.Empty;
            // Invalid Base64 throws a FormatException here, and malformed XML makes LoadXml throw.
            // A template with no TypologyCode element yields null, not an empty string.
            byte[] data = Convert.FromBase64String(base64String);
            string decodedString = Encoding.UTF8.GetString(data);
            return GetTypologyCodeFromTemplate(decodedString);
        }

        public static string GetTypologyCodeFromTemplate(string templateString)
        {
            if (templateString == null)
            {
                return string.Empty;
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(templateString);

            string connectivityCode = doc.GetElementsByTagName("TypologyCode")[0]?.InnerText;
            return connectivityCode;
        }
    }
}
