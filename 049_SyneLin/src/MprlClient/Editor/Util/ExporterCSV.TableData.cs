/*
 * Holds a table's name, group, type, parameters and rows of string cells, together with private
 * static helpers for building CSV cells. These helpers look up a property value by name, wrap text
 * in double quotes, and format doubles using the separators from the settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlClient.Properties;

namespace SyneLin.MprlClient.Editor.Util
{
    public class ExporterCSV
    {
        public class TableData
        {
            public TableData()
            {
                // Rows starts as an empty list, so callers can add rows without checking for null.
                Rows = new List<IList<string>>();
            }
            /// <summary>
            /// Name of the table.
            /// </summary>
            public string TableName { get; set; }
            /// <summary>
            /// Group of the table.
            /// </summary>
            public string Group { get; set; }
            public string TableType { get; set; }
            public string TableParam1 { get; set; }
            public string TableParam2 { get; set; }
            public string TableParam3 { get; set; }
            /// <summary>
            /// A list of rows which contains columns data.
            /// </summary>
            public IList<IList<string>> Rows { get; set; }
        }

        private static object ReadProperty(IList<PropertyDescriptor> tableProperties, String key)
        {
            // When several descriptors share the key, the first one is used. If none match, the
            // method returns null.
            PropertyDescriptor propertyValue = tableProperties.FirstOrDefault(x => x.Name == key);
            if (propertyValue != null)
            {
                return propertyValue.Value;
            }
            else
            {
                return null;
            }
        }

        private static string Quotation(string input)
        {
            return string.Format("\"{0}\"", input);
        }

        /// <summary>
        /// Builds a NumberFormatInfo from the settings on each call, so a change to the separators
        /// takes effect on the next value formatted.
        /// </summary>
        private static string Double(double input)
        {
            // export to csv requires
            // number format with parameters defined in the Settings
            var fmt = new NumberFormatInfo();
            fmt.NumberDecimalSeparator = Settings.Default.DecimalSeparator;
            fmt.NumberGroupSeparator = Settings.Default.NumberGroupSeparator;
            return input.ToString("G", fmt);
        }

    }
}
