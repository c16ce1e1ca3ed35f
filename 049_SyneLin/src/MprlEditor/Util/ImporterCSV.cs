/*
 * Imports MPRL library data into an IStorage from a three-level set of semicolon-separated text
 * files. A container file lists table groups, each group file lists tables, and each table file
 * carries header fields, a column header row, unit coefficients and one data row per element.
 * GetContainerFromFile finds each group file next to the container file and passes it to
 * ImportTableGroupFromFile. That method builds each table file name from the group's own name and
 * calls ImportTableFromFile, which parses every data row through a Create* helper chosen by
 * container type. Each element is then paired with a header from ImporterNx and stored through
 * AddElementToDB, and every level stops at its first failure.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using GALVENO;
using GALVENO.Units;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.MprlCrossSection;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.Tables.Access.Xml;
using Microsoft.Win32;

namespace SyneLin.MprlEditor.Util
{
    /// <summary>
    /// Holds only static methods, so no state is kept between calls; the storage argument is the
    /// only object they change.
    /// </summary>
    public class ImporterCSV
    {
        /// <summary>
        /// Returns false when the dialog is cancelled or closed; otherwise it returns whatever
        /// GetContainerFromFile returns for the chosen file.
        /// </summary>
        public static bool ImportContainer(IStorage storage)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Container CSV file|*.csv";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == true)
            {
                return GetContainerFromFile(storage, dlg.FileName);
            }

            return false;
        }

        /// <summary>
        /// Returns true only when every table group listed in the container file imports.
        /// </summary>
        public static bool GetContainerFromFile(IStorage storage, string fileName)
        {
            // Container and group files always split on a semicolon, unlike table files, whose
            // delimiter comes from the application settings.
            string tableFieldsDelimiter = ";";

            // A missing file gives false without any message, while a wrong signature below shows
            // one.
            if (!File.Exists(fileName))
                return false;

            //import main container properties
            string workingDir = Path.GetDirectoryName(fileName);

            string[] tableItemNameLines = System.IO.File.ReadAllLines(fileName, Encoding.UTF8);
            if (ExtractStringValue(tableItemNameLines[0]) != "MPRL container v2.0")
            {
                MessageBox.Show("GetContainerFromFile: Wrong container file format.");
                return false;
            }

            string sContainerType = ExtractStringValue(tableItemNameLines[1].Split(tableFieldsDelimiter.ToCharArray()[0])[1]);
            // The result goes to a discard, so this line only acts as a check: Enum.Parse throws
            // when the text names no TableContainerType member, or is null because the quotes were
            // missing.
            _ = (TableContainerType)Enum.Parse(typeof(TableContainerType), sContainerType);

            // Group files are resolved against the container file's directory with .csv appended,
            // so a line "Steel" in dir\lib.csv gives dir\Steel.csv. The method returns false at
            // the first group that fails, and groups imported before it are not removed here.
            for (int i = 6; i < tableItemNameLines.Count(); i++)
            {
                string sTableName = ExtractStringValue(tableItemNameLines[i]);
                if (!ImportTableGroupFromFile(storage, Path.Combine(workingDir, sTableName) + ".csv"))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Imports one group file. A null or empty name opens a file dialog first, and a cancelled
        /// dialog gives false.
        /// </summary>
        public static bool ImportTableGroupFromFile(IStorage storage, string fileName)
        {
            string tableFieldsDelimiter = ";";
            if (string.IsNullOrEmpty(fileName))
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Container CSV file|*.csv";
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                if (dlg.ShowDialog() == true)
                {
                    fileName = dlg.FileName;
                }
                else
                    return false;
            }

            if (!File.Exists(fileName))
                return false;

            //import main container properties
            string tableGroupDataFileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

            string[] tableGroupNameHeaders = File.ReadAllLines(fileName);
            if (ExtractStringValue(tableGroupNameHeaders[0]) != "MPRL group v2.0")
            {
                MessageBox.Show("GetContainerFromFile: Wrong container file format.");
                return false;
            }
            // This name is passed to every table in the group. It therefore replaces the fallback
            // name ImportTableFromFile would derive when it receives a null or empty group name.
            string tblContainerName = ExtractStringValue(tableGroupNameHeaders[1].Split(tableFieldsDelimiter.ToCharArray()[0])[1]);

            // Each table file is prefix.tableName.csv, for example dir\Beams.IPE.csv for a table
            // named IPE. A null result stops the loop and the method returns false.
            for (int i = 6; i < tableGroupNameHeaders.Count(); i++)
            {
                string sTableName = ExtractStringValue(tableGroupNameHeaders[i]);
                if (ImportTableFromFile(storage, tableGroupDataFileName + "." + sTableName + ".csv", tblContainerName)==null)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a description holding the table's id and container type, or null after a message
        /// for any failure. An empty file name opens a file dialog first, and a cancelled dialog
        /// gives null.
        /// </summary>
        public static DatabaseTableDescription ImportTableFromFile(IStorage storage, string tableDataFileName, string tableGroupName)
        {
            // Filled in as rows are stored, and returned only when the whole file is processed
            // without error.
            DatabaseTableDescription tableDescr = new DatabaseTableDescription();
            if (string.IsNullOrEmpty(tableDataFileName))
            {

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Container CSV file|*.csv";
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                if (dlg.ShowDialog() == true)
                {
                    tableDataFileName = dlg.FileName;
                }
                else
                    return null;
            }

            // Every exception raised while reading or parsing, such as an index error from a short
            // line or a failed number, Guid or enum parse, is caught below, shown in a message box
            // and turned into null.
            try
            {
                // Numbers in table files are read with the separators from the application
                // settings rather than the current culture.
                NumberFormatInfo nfi = new NumberFormatInfo()
                {
                    NumberDecimalSeparator = Settings.Default.DecimalSeparator,
                    NumberGroupSeparator = Settings.Default.NumberGroupSeparator
                };
                // Only the first character of this setting is used as the split character in every
                // Split call below.
                string tableFieldsDelimiter = Settings.Default.FieldsDelimiter;

                string[] tableCsvLines = System.IO.File.ReadAllLines(tableDataFileName, Encoding.UTF8);
                if (ExtractStringValue(tableCsvLines[0]) != "MPRL table v3.0")
                {
                    MessageBox.Show("Old mprl table file format. " + tableDataFileName);
                    return null;
                }

                string sTableName = ExtractStringValue(tableCsvLines[1].Split(tableFieldsDelimiter.ToCharArray()[0])[2]);
                Guid tableUniqueId = Guid.Parse(ExtractStringValue(tableCsvLines[2].Split(tableFieldsDelimiter.ToCharArray()[0])[1]));

                string[] containerType = tableCsvLines[3].Split(tableFieldsDelimiter.ToCharArray()[0]);
                TableContainerType container = (TableContainerType)Enum.Parse(typeof(TableContainerType), ExtractStringValue(containerType[1]));

                string[] tblContainerName = tableCsvLines[4].Split(tableFieldsDelimiter.ToCharArray()[0]);
                string[] tblMaterialType = tableCsvLines[5].Split(tableFieldsDelimiter.ToCharArray()[0]);
                string[] tblCountryCodes = tableCsvLines[6].Split(tableFieldsDelimiter.ToCharArray()[0]);
                string[] tblFastenerTypes = tableCsvLines[7].Split(tableFieldsDelimiter.ToCharArray()[0]);

                string tableContainerName = ExtractStringValue(tblContainerName[1]);
                string tableMaterialType = ExtractStringValue(tblMaterialType[1]);
                string tableCountryCode = ExtractStringValue(tblCountryCodes[1]);
                string tableFastenerType = ExtractStringValue(tblFastenerTypes[1]);

                // The header row and the coefficient row are handed unchanged to every row parser
                // together with that row's fields.
                string[] tblHeader = tableCsvLines[9].Split(tableFieldsDelimiter.ToCharArray()[0]);
                string[] tblUnitCoeff = tableCsvLines[11].Split(tableFieldsDelimiter.ToCharArray()[0]);
                // The array has one entry per field, so coefficient i lines up with field i of
                // each record. Entries 0 and 1 stay 0 because the loop starts at field 2, and an
                // empty field means a factor of 1. For example, the fields ;;1000;;0.001 give 0,
                // 0, 1000, 1, 0.001.
                double[] unitCoeff = new double[tblUnitCoeff.Count()];
                for (int i = 2; i < tblUnitCoeff.Count(); i++)
                {
                    if (tblUnitCoeff[i] != "")
                        unitCoeff[i] = Double.Parse(tblUnitCoeff[i], nfi);
                    else unitCoeff[i] = 1;
                }

                if (ExtractStringValue(tableCsvLines[12].Split(tableFieldsDelimiter.ToCharArray()[0])[0]) != "Data")
                {
                    MessageBox.Show("Wrong mprl table file format. " + tableDataFileName);
                    return null;
                }

                // i is a zero-based index into the file's lines, and it is this index that the
                // per-row messages report as the line. A container type other than the five
                // handled below matches no branch, so its rows are skipped.
                for (int i = 13; i < tableCsvLines.Count(); i++)
                {
                    string[] csvRecord = tableCsvLines[i].Split(tableFieldsDelimiter.ToCharArray()[0]);
                    if (container == TableContainerType.CrossSections)
                    {
                        IMprlElement element = CreateMprlCrossSection(csvRecord, tblHeader, unitCoeff, storage,
                            (CssType)Enum.Parse(typeof(CssType), tableMaterialType));
                        if (element == null)
                        {
                            MessageBox.Show("Wrong mprl table file format. Line " + i.ToString());
                            return null;
                        }

                        // When no group name was passed in, cross-section rows fall back to the
                        // container name field, while the other branches fall back to the material
                        // type field; once set, the name is kept for later rows.
                        if (string.IsNullOrEmpty(tableGroupName))
                            tableGroupName = tableContainerName;
                        // Called for every row with the same arguments. The id it returns, not
                        // tableUniqueId directly, is what links the header, the element and the
                        // result to the table.
                        Guid guidTable = ImporterNx.CreateMprlElementHeaderTable(storage, container, tableGroupName, sTableName,
                            tableUniqueId);
                        // The header copies the element's id and name and points at the table, so
                        // the two can be stored together by AddElementToDB.
                        IMprlElementHeader header = ImporterNx.CreateElementHeader(storage);
                        header.ElementTableType = TableContainerType.CrossSections;
                        header.DatabaseTableUniqueId = guidTable;
                        element.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
                        header.UniqueElementId = element.UniqueElementId;
                        header.Name = element.Name;
                        AddElementToDB(storage, element, header);
                        // Overwritten on every row; a file with no data rows leaves it at its
                        // default value.
                        tableDescr.TableUniqueID = guidTable;
                    }
                    else if (container == TableContainerType.Materials)
                    {
                        IMprlElement element = CreateMprlMaterial(csvRecord, tblHeader, unitCoeff, storage,
                            (MaterialType)Enum.Parse(typeof(MaterialType), tableMaterialType),
                            (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), tableCountryCode));
                        if (element == null)
                        {
                            MessageBox.Show("Wrong mprl table file format. Line " + i.ToString());
                            return null;
                        }

                        // Unlike the other types, material elements are replaced by the result of
                        // this factory call before they are stored.
                        element = SyneLin.MprlModel.DataContract.MprlDataContractFactory.CreateMprlElementData(element, true);

                        if (string.IsNullOrEmpty(tableGroupName))
                            tableGroupName = tableMaterialType;
                        Guid guidTable = ImporterNx.CreateMprlElementHeaderTable(storage, container, tableGroupName, sTableName,
                            tableUniqueId);
                        IMprlElementHeader header = ImporterNx.CreateElementHeader(storage);
                        header.ElementTableType = TableContainerType.Materials;
                        header.DatabaseTableUniqueId = guidTable;
                        element.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
                        header.UniqueElementId = element.UniqueElementId;
                        header.Name = element.Name;
                        AddElementToDB(storage, element, header);
                        tableDescr.TableUniqueID = guidTable;
                    }
                    else if (container == TableContainerType.SteelStrands)
                    {
                        IMprlElement element = CreateMprlSteelStrand(csvRecord, tblHeader, unitCoeff, storage,
                           (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), tableCountryCode));
                        if (element == null)
                        {
                            MessageBox.Show("Wrong mprl table file format. Line " + i.ToString());
                            return null;
                        }

                        if (string.IsNullOrEmpty(tableGroupName))
                            tableGroupName = tableMaterialType;
                        Guid guidTable = ImporterNx.CreateMprlElementHeaderTable(storage, container, tableGroupName, sTableName,
                            tableUniqueId);
                        IMprlElementHeader header = ImporterNx.CreateElementHeader(storage);
                        header.ElementTableType = TableContainerType.SteelStrands;
                        header.DatabaseTableUniqueId = guidTable;
                        element.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
                        header.UniqueElementId = element.UniqueElementId;
                        header.Name = element.Name;
                        AddElementToDB(storage, element, header);
                        tableDescr.TableUniqueID = guidTable;
                    }
                    else if (container == TableContainerType.Fasteners)
                    {
                        IMprlElement element = CreateMprlFastener(csvRecord, tblHeader, unitCoeff, storage,
                           (FastenerType)Enum.Parse(typeof(FastenerType), tableCountryCode),
                           (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), tableFastenerType));
                        if (element == null)
                        {
                            MessageBox.Show("Wrong mprl table file format. Line " + i.ToString());
                            return null;
                        }

                        if (string.IsNullOrEmpty(tableGroupName))
                            tableGroupName = tableMaterialType;
                        Guid guidTable = ImporterNx.CreateMprlElementHeaderTable(storage, container, tableGroupName, sTableName,
                            tableUniqueId);
                        IMprlElementHeader header = ImporterNx.CreateElementHeader(storage);
                        header.ElementTableType = TableContainerType.Fasteners;
                        header.DatabaseTableUniqueId = guidTable;
                        element.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
                        header.UniqueElementId = element.UniqueElementId;
                        header.Name = element.Name;
                        AddElementToDB(storage, element, header);
                        tableDescr.TableUniqueID = guidTable;
                    }
                    else if (container == TableContainerType.PlateThicknesses)
                    {
                        // For plate thickness tables, the material type field must name an
                        // EUnitSystem member.
                        IMprlElement element = CreateMprlPlateThickness(csvRecord, tblHeader, unitCoeff, storage,
                           (EUnitSystem)Enum.Parse(typeof(EUnitSystem), tableMaterialType));
                        if (element == null)
                        {
                            MessageBox.Show("Wrong mprl table file format. Line " + i.ToString());
                            return null;
                        }

                        if (string.IsNullOrEmpty(tableGroupName))
                            tableGroupName = tableMaterialType;
                        Guid guidTable = ImporterNx.CreateMprlElementHeaderTable(storage, container, tableGroupName, sTableName,
                            tableUniqueId);
                        IMprlElementHeader header = ImporterNx.CreateElementHeader(storage);
                        header.ElementTableType = TableContainerType.PlateThicknesses;
                        header.DatabaseTableUniqueId = guidTable;
                        element.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
                        header.UniqueElementId = element.UniqueElementId;
                        header.Name = element.Name;
                        AddElementToDB(storage, element, header);
                        tableDescr.TableUniqueID = guidTable;
                    }
                }
                // Set after the loop, so it is filled even when no row was stored.
                tableDescr.ContainerType = container;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }

            return tableDescr;
        }

        /// <summary>
        /// For any storage type other than Xaml this returns null, which the caller reports as a
        /// format error on that line.
        /// </summary>
        private static IMprlElement CreateMprlSteelStrand(string[] record, string[] tblHeader, double[] unitCoeff, IStorage storage, GALVENO.CountryCode countryCode)
        {
            IMprlElement element = null;
            if (storage.StorageType == StorageType.Xaml)
            {
                element = CSVParser.ParseSteelStrand(storage, record, unitCoeff, tblHeader, countryCode);
            }
            else
            {
                return null;
            }

            return element;
        }

        /// <summary>
        /// Chooses a parser by material type. An unhandled material type or non-Xaml storage gives
        /// null.
        /// </summary>
        private static IMprlElement CreateMprlMaterial(string[] record, string[] tblHeader, double[] unitCoeff, IStorage storage, MaterialType materialType, GALVENO.CountryCode countryCode)
        {
            IMprlElement element = null;
            if (storage.StorageType == StorageType.Xaml)
            {
                switch (materialType)
                {
                    case MaterialType.Concrete:
                        element = CSVParser.ParseConcrete(storage, record, unitCoeff, tblHeader, countryCode);
                        break;
                    case MaterialType.Steel:
                        element = CSVParser.ParseSteel(storage, record, unitCoeff, tblHeader, countryCode);
                        break;
                    case MaterialType.Reinforcement:
                        element = CSVParser.ParseReinforcement(storage, record, unitCoeff, tblHeader, countryCode);
                        break;
                    case MaterialType.BoltGrade:
                        element = CSVParser.ParseBoltGrade(storage, record, unitCoeff, tblHeader, countryCode);
                        break;
                    case MaterialType.Welding: 
                        // Welding materials go through a factory keyed by storage and country. The
                        // element stays null if the factory returns null or if the parsed object
                        // is not an MprlWeldingMaterial.
                        element = SyneLin.MprlClient.Editor.DataManagers.MprlWeldingMaterialCsvDataManagerFactory
                                                                        .CreateObj(storage, countryCode)
                                                                        ?.TryParseCsvData(record, unitCoeff, tblHeader, countryCode)
                                                                        as SyneLin.MprlModel.Mat.Weld.MprlWeldingMaterial;
                        break;
                    case MaterialType.Timber:
                        element = CSVParser.ParseTimber(storage, record, unitCoeff, tblHeader, countryCode);
                        break;
                    default:
                        return null;
                }
            }
            else
            {
                return null;
            }

            return element;
        }

        /// <summary>
        /// Non-Xaml storage gives null; otherwise the parser receives both the fastener type and
        /// the country code.
        /// </summary>
        private static IMprlElement CreateMprlFastener(string[] record, string[] tblHeader, double[] unitCoeff, IStorage storage, FastenerType fastenerType, GALVENO.CountryCode countryCode)
        {
            IMprlElement element = null;
            if (storage.StorageType == StorageType.Xaml)
            {
                element = CSVParser.ParseFastener(storage, record, unitCoeff, tblHeader, fastenerType, countryCode);
            }
            else
            {
                return null;
            }

            return element;
        }

        /// <summary>
        /// Non-Xaml storage gives null; otherwise the unit system is forwarded to the parser.
        /// </summary>
        private static IMprlElement CreateMprlPlateThickness(string[] record, string[] tblHeader, double[] unitCoeff, IStorage storage, EUnitSystem unitSystem)
        {
            IMprlElement element = null;
            if (storage.StorageType == StorageType.Xaml)
            {
                element = CSVParser.ParsePlateThickness(storage, record, unitCoeff, tblHeader, unitSystem);
            }
            else
            {
                return null;
            }

            return element;
        }
        /// <summary>
        /// These methods add element to database
        /// </summary>
        public static void AddElementToDB(IStorage storage, IMprlElement element, IMprlElementHeader header)
        {
            // Only Xaml storage is written; for any other storage type the method returns without
            // storing anything or reporting it.
            if (storage.StorageType == StorageType.Xaml)
            {
                QueryTools.AddMprlElement((storage as XamlStorage).StorageData, element, header);
            }
        }

        /// <summary>
        /// Each handled CssType member maps to its own CSVParser method. Other members and non-Xaml
        /// storage give null.
        /// </summary>
        private static IMprlElement CreateMprlCrossSection(string[] record, string[] tblHeader, double[] unitCoeff, IStorage storage, CssType cssType)
        {
            IMprlElement element = null;
            if (storage.StorageType == StorageType.Xaml)
            {
                switch (cssType)
                {
                    case CssType.L:
                        element = CSVParser.ParseCssAngle(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.C:
                        element = CSVParser.ParseCssCHS(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.U:
                        element = CSVParser.ParseCssChannel(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.I:
                        element = CSVParser.ParseCssI(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.R:
                        element = CSVParser.ParseCssRHS(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.O:
                        element = CSVParser.ParseCssCircularBar(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.S:
                        element = CSVParser.ParseCssSHS(storage, record, unitCoeff, tblHeader);
                        break;
                    case CssType.A:
                        element = CSVParser.ParseWideFlatPlate(storage, record, unitCoeff, tblHeader);
                        break;

                    default:
                        return null;
                }
            }
            else
            {
                return null;
            }
            return element;
        }

        /// <summary>
        /// Returns the text between the first and the last double quote, so "Data";x gives Data,
        /// and "a";"b" gives a";"b because inner quotes are kept. Fewer than two quotes give null.
        /// </summary>
        private static string ExtractStringValue(string p)
        {
            int start = p.IndexOf('"');
            int end = p.LastIndexOf('"');
            if (start == -1 || end == -1 || start == end)
                return null;
            return p.Substring(start + 1, end - start - 1);
        }
    }
}
