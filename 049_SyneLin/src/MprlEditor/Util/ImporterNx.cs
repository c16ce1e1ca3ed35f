/*
 * Imports MPRL cross-section tables listed in a plain-text .con container file. Each listed table
 * comes as a .txt file of element names and a .bin file of doubles. ImportTableGroupFromFile
 * derives both file names for every table from the container's path and calls ImportTableFromFile.
 * That method reads a fixed block of numbers per name, converts it with CreateMprlCrossSection and
 * stores it with a new header. Format errors throw exceptions here instead of showing messages,
 * and only Xaml storage is written.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Converters.NX2MPRL;
using SyneLin.MprlModel.MprlCrossSection;
using SyneLin.MprlModel.ProfileData;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.Tables.Access.Xml;

namespace SyneLin.MprlEditor.Util
{
    /// <summary>
    /// Holds only static methods; CreateMprlElementHeaderTable and CreateElementHeader are also
    /// called by ImporterCSV.
    /// </summary>
    public class ImporterNx
    {
        /// <summary>
        /// Returns false when the dialog is cancelled; otherwise it returns the result of
        /// ImportTableGroupFromFile.
        /// </summary>
        public static bool ImportTableGroup(IStorage storage)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Container file|*.con";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            if (dlg.ShowDialog() == true)
            {
                return ImportTableGroupFromFile(storage, dlg.FileName);
            }

            return false;
        }

        public static bool ImportTableGroupFromFile(IStorage storage, string fileName)
        {
            if (!File.Exists(fileName))
                return false;

            //import main container properties
            string tableGroupDataFileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

            string[] tableGroupNameHeaders = File.ReadAllLines(fileName);
            if (tableGroupNameHeaders[0] != "MPRL v2.0")
            {
                throw new Exception("GetContainerFromFile: Wrong container file format.");
            }
            string tblContainerVersion = tableGroupNameHeaders[2];
            string tblContainerName = tableGroupNameHeaders[4];

            for (int i = 6; i < tableGroupNameHeaders.Count(); i++)
            {
                // For a table T under dir\lib.con this reads dir\lib.T.txt for names and
                // dir\lib.T.bin for numbers, and it stops at the first table that returns false.
                if (!ImportTableFromFile(storage, tableGroupDataFileName + "." + tableGroupNameHeaders[i] + ".txt", tableGroupDataFileName + "." + tableGroupNameHeaders[i] + ".bin", tblContainerName ))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// An empty names-file path opens a dialog, and the .bin path is then derived from the
        /// chosen .txt file, replacing any data path passed in.
        /// </summary>
        public static bool ImportTableFromFile(IStorage storage, string tableItemNamesFileName,
            string tableDataFileName, string tableGroupName)
        {
            if (string.IsNullOrEmpty(tableItemNamesFileName))
            {

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Table items list file|*.txt";
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;
                dlg.Multiselect = false;
                if (dlg.ShowDialog() == true)
                {
                    tableItemNamesFileName = dlg.FileName;
                    tableDataFileName = Path.Combine(Path.GetDirectoryName(tableItemNamesFileName), Path.GetFileNameWithoutExtension(tableItemNamesFileName)) + ".bin";
                }
                else
                    return false;
            }

            //read table description
            string[] tableNameHeaders = System.IO.File.ReadAllLines(tableItemNamesFileName);
            // Layout by line index: 0 signature, 2 table name, 4 container type, 6 the CssType
            // member name, 8 table id, and from 10 on one element name per line; the odd-numbered
            // lines are not read.
            if (tableNameHeaders[0] != "MPRL table v2.0")
            {
                throw new Exception("GetTableFromFile: Wrong mprl table file format. " + tableItemNamesFileName);
            }
            string sTableName = tableNameHeaders[2];
            string sMaterialType = tableNameHeaders[6];
            TableContainerType container = (TableContainerType)Enum.Parse(typeof(TableContainerType), tableNameHeaders[4]);
            Guid tableUniqueId = Guid.Parse(tableNameHeaders[8]);

            // The using block disposes the reader and the file on every exit, including the early
            // return false.
            using (BinaryReader br = new BinaryReader(File.Open(tableDataFileName, FileMode.Open)))
            {
            // Only cross-section tables read data. For any other container type the names are
            // walked, nothing is read or stored, and the method still returns true.
            if (tableNameHeaders.Count() > 10)
            {
                for (int i = 10; i < tableNameHeaders.Count(); i++)
                {
                    string name = tableNameHeaders[i];
                    if (container == TableContainerType.CrossSections)
                    {
                        // Each name consumes 55 doubles in file order, 35 then 20, which is 440
                        // bytes, so the third name's block starts at byte 880. A file that is too
                        // short throws EndOfStreamException out of this method.
                        double[] p = new double[35];
                        double[] pG = new double[20];
                        for (int j = 0; j < 35; j++)
                        {
                            p[j] = br.ReadDouble();
                        }
                        for (int j = 0; j < 20; j++)
                        {
                            pG[j] = br.ReadDouble();
                        }
                        IMprlElement element = CreateMprlCrossSection(name, p, pG, storage,
                            (CssType)Enum.Parse(typeof(CssType), sMaterialType));
                        if (element == null)
                            return false;
                        // Without a passed-in group name, the material type line becomes the group
                        // name and is kept for later names.
                        if (string.IsNullOrEmpty(tableGroupName)) tableGroupName = sMaterialType;
                        // Called once per element with the same arguments, and the returned id is
                        // what ties the header and the element to the table.
                        Guid guidTable = CreateMprlElementHeaderTable(storage, container, tableGroupName, sTableName,
                            tableUniqueId);
                        IMprlElementHeader header = CreateElementHeader(storage);
                        header.ElementTableType = TableContainerType.CrossSections;
                        header.DatabaseTableUniqueId = guidTable;
                        element.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
                        header.UniqueElementId = element.UniqueElementId;
                        header.Name = element.Name;

                        AddCrossSectionToDB(storage, element, header);
                    }
                }
            }
            }
            return true;
        }

        /// <summary>
        /// Converts one block of values into a cross-section element of the given CssType with a
        /// newly generated content id. Unhandled members and non-Xaml storage give null.
        /// </summary>
        public static IMprlElement CreateMprlCrossSection(string cssName, double[] p, double[] pG, IStorage storage, CssType cssType)
        {
            IMprlElement element = null;
            Guid guidCssContent = Guid.NewGuid();
            if (storage.StorageType == StorageType.Xaml)
            {
                switch (cssType)
                {
                    case CssType.L:
                        element = MprlElementConverterXml.ConvertCssAngle(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.C:
                        element = MprlElementConverterXml.ConvertCssCHS(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.U:
                        element = MprlElementConverterXml.ConvertCssChannel(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.I:
                        element = MprlElementConverterXml.ConvertCssI(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.R:
                        element = MprlElementConverterXml.ConvertCssRHS(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.O:
                        element = MprlElementConverterXml.ConvertCssCircularBar(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.S:
                        element = MprlElementConverterXml.ConvertCssSHS(cssName, guidCssContent, p, pG);
                        break;
                    case CssType.A:
                        element = MprlElementConverterXml.ConvertWideFlatPlate(cssName, guidCssContent, p, pG);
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
        /// Passes the request to MprlDBFactory on the Xaml storage data and returns the id it gives
        /// back; other storage types get Guid.Empty.
        /// </summary>
        public static Guid CreateMprlElementHeaderTable(IStorage storage, TableContainerType containerType, string tableGroupName, string tableName, Guid tableUniqueID)
        {
            if (storage.StorageType == StorageType.Xaml)
            {
                return MprlDBFactory.CreateElementHeaderTable((storage as XamlStorage).StorageData, containerType, tableGroupName, tableName, tableUniqueID);
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Gives a new, empty header for Xaml storage and null otherwise; the callers fill in its
        /// fields.
        /// </summary>
        public static IMprlElementHeader CreateElementHeader(IStorage storage)
        {
            if (storage.StorageType == StorageType.Xaml)
            {
                return new MprlElementHeader();
            }
            return null;
        }

        /// <summary>
        /// Stores the element and its header in the Xaml storage data; for other storage types it
        /// does nothing.
        /// </summary>
        public static void AddCrossSectionToDB(IStorage storage, IMprlElement element, IMprlElementHeader header)
        {
            if (storage.StorageType == StorageType.Xaml)
            {
                QueryTools.AddMprlElement((storage as XamlStorage).StorageData, element, header);
            }
        }
    }
}
