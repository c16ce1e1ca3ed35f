using GALVENO;
using SyneLin.MprlClient.Editor.DataManagers.Util;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Mat.Weld;
using SyneLin.MprlModel.StorageManager;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SyneLin.MprlClient.Editor.DataManagers
{
    /// <summary>
    /// Class for handling welding material data in CSV format.
    /// Intended for import/export purposes only.
    /// Provides data and methods needed for export to CSV format.
    /// Also provides methods for parsing csv data into MprlWeldingMaterial objects
    /// </summary>
    public abstract class MprlWeldingMaterialCsvDataManager
    {
        /// <summary>
        /// Registers the header data of the exported csv.
        /// </summary>
        /// <returns>True if headerData were sucesfully registered, otherwise false</returns>
        public abstract bool RegisterHeaderData();
        /// <summary>
        /// Registers the csv data from mprl elements.
        /// Based on the mprl element type of each element in table,
        /// extracts the data and saves them to  BodyData property
        /// </summary>
        /// <returns>True if all elements in table were recognized, otherwise false</returns>
        public abstract bool RegisterBodyData();
        /// <summary>
        /// Builds a material from one data row. Columns are looked up by header name, and each
        /// numeric value is multiplied by the unit coefficient of its column.
        /// </summary>
        public abstract MprlWeldingMaterial CreateMaterial(string name, Guid uniqueElementId, CountryCode countryCode, string[] record, double[] unitCoeff, string[] tblHeader);
        protected IStorage storage;
        protected IList<IMprlElementHeader> table;

        /// <summary>
        /// Collection of data retrieved by RegisterHeaderData
        /// </summary>
        public IList<CSVDataPropertyDescription> HeaderData { get; set; }
        /// <summary>
        /// Collection of data retrieved by RegisterBodyData
        /// </summary>
        public IDictionary<IMprlElementHeader, IList<string>> BodyData { get; set; }
        /// <summary>
        /// NumberFormatInfo for transforming csv data into string
        /// </summary>
        public NumberFormatInfo formatter = new NumberFormatInfo
        {
            NumberDecimalSeparator = Settings.Default.DecimalSeparator,
            NumberGroupSeparator = Settings.Default.NumberGroupSeparator
        };
        /// <summary>
        /// Initializes storage and elements of exhanged mprl table
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="table"></param>
        public MprlWeldingMaterialCsvDataManager(IStorage storage, IList<IMprlElementHeader> table)
        {
            this.storage = storage;
            this.table = table;
        }
        /// <summary>
        /// Creates a list of rows for export into csv
        /// </summary>
        /// <returns>List of rows (List of strings)</returns>
        public IList<IList<string>> CreateExportData()
        {
            // An empty table produces no export at all. Callers receive null, not an empty list.
            if (!table.Any())
            {
                return null;
            }
            IList<IList<string>> result = new List<IList<string>>();
            if (RegisterHeaderData())
            {
                // Every exported file starts with the rows Header, Unit and UnitCoeff, then a
                // "Data" marker row, then one row per element. The first two columns are the
                // quoted name and the element ID. The Unit and UnitCoeff rows leave the ID column
                // blank so the data columns line up.
                IList<string> headerNames = new List<string> { "\"Header\"", "\"ElementID\"" };
                headerNames.AddRange(HeaderData.Select(hd => hd.Name));
                result.Add(headerNames);

                IList<string> headerUnits = new List<string> { "\"Unit\"", "" };
                headerUnits.AddRange(HeaderData.Select(hd => hd.Unit));
                result.Add(headerUnits);

                IList<string> headerUnitCoef = new List<string> { "\"UnitCoeff\"", "" };
                headerUnitCoef.AddRange(HeaderData.Select(hd => hd.UnitCoef));
                result.Add(headerUnitCoef);

                result.Add(new List<string> { "\"Data\"" });
                // Null is returned if any element in the table has an unsupported type, so a
                // partial table is never exported.
                if (RegisterBodyData())
                {
                    foreach (IMprlElementHeader header in table)
                    {
                        IList<string> bodyData;
                        if (BodyData.TryGetValue(header, out bodyData))
                        {
                            // "B" gives the braced GUID form, which Guid.Parse accepts again on
                            // import.
                            List<string> row = new List<string> { Quotation(header.Name), Quotation(header.UniqueElementId.ToString("B")) };
                            row.AddRange(bodyData);
                            result.Add(row);
                        }
                    }

                    return result;
                }
            }
            return null;
        }
        /// <summary>
        /// Tries to parse csv data into a MprlWeldingMaterial object.
        /// </summary>
        /// <param name="record"> Array of strigs parsed from csv data</param>
        /// <param name="unitCoeff">Array of double values parsed from csv data</param>
        /// <param name="tblHeader">Array of strings parsed from csv data</param>
        /// <param name="countryCode">Country code selected by user</param>
        /// <returns></returns>
        public MprlWeldingMaterial TryParseCsvData(string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
        {
            // Importing is allowed only into file storage. For any other storage type the method
            // returns null.
            if (storage.StorageType != StorageType.File)
            {
                return null;
            }

            Guid uniqueId;
            // A blank ID cell makes a new GUID. A quoted ID must parse, otherwise Guid.Parse
            // throws.
            if (record[1] != string.Empty)
            {
                uniqueId = Guid.Parse(ExtractStringValue(record[1]));
            }
            else
            {
                uniqueId = Guid.NewGuid();
            }
            string name = ExtractStringValue(record[0]);

            return CreateMaterial(name, uniqueId, countryCode, record, unitCoeff, tblHeader);
        }
        /// <summary>
        /// Extracts the numeric value from csv attributes
        /// </summary>
        /// <param name="columnName">The name of the header column</param>
        /// <param name="attributes">Attributes of the rows</param>
        /// <param name="unitCoeff">Coef. determining the unit for th value</param>
        /// <param name="header">Array of strings representing the header</param>
        /// <param name="value">Output variable</param>
        /// <returns>True is the value was successfully parsed</returns>
        public bool TryParseNumber(string columnName, string[] attributes, double[] unitCoeff, string[] header, ref double value)
        {
            int i;
            int length = header.Count();
            bool foundColumn = false;

            // Finds the first header cell whose unquoted text equals the column name. The cell at
            // the same index is then read from the row.
            for (i = 0; i < length; i++)
            {
                if (ExtractStringValue(header[i]) == columnName)
                {
                    foundColumn = true;
                    break;
                }
            }
            if (foundColumn)
            {
                string attr = attributes[i];
                if (attr.Contains('"'))
                {
                    attr = ExtractStringValue(attr);
                }
                var fmt = new NumberFormatInfo();
                fmt.NumberDecimalSeparator = Settings.Default.DecimalSeparator;
                fmt.NumberGroupSeparator = Settings.Default.NumberGroupSeparator;
                // Parsing uses the Settings separators, so a file written with other separators
                // throws or is misread. The result is scaled by the column's coefficient; for
                // example, 210000 with a coefficient of 1000000 gives 2.1e11.
                double parsed = double.Parse(attr, fmt);

                value = parsed*unitCoeff[i];

                return true;
            }

            return false;
        }
        /// <summary>
        /// Wraps the cell value in quotations to go through future csv deserializations
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string Quotation(string input)
        {
            return string.Format("\"{0}\"", input);
        }
        /// <summary>
        /// Removes starting And ending quotation marks from csv data
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public string ExtractStringValue(string p)
        {
            // Returns the text between the first and last quote. If there are fewer than two
            // quotes, it returns an empty string.
            int first = p.IndexOf('"');
            int last = p.LastIndexOf('"');
            if (first != -1 && last != -1 && first != last)
            {
                return p.Substring(first + 1, last - first - 1);
            }

            return string.Empty;
        }
        /// <summary>
        /// Returns the cell under the named column, without quotes if it had any. Returns an empty
        /// string when no header matches.
        /// </summary>
        public string GetStringValue(string columnName, string[] attributes, string[] header)
        {
            int i;
            int length = header.Count();
            bool foundColumn = false;

            for (i = 0; i < length; i++)
            {
                if (ExtractStringValue(header[i]) == columnName)
                {
                    foundColumn = true;
                    break;
                }
            }
            if (foundColumn)
            {
                string attr = attributes[i];
                if (attr.Contains('"'))
                {
                    attr = ExtractStringValue(attr);
                }               

                return attr;
            }

            return string.Empty;
        }
    }
}
