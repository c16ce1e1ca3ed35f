/*
 * Exports one stored table to a semicolon-separated CSV file. WriteTableToCSVFile asks
 * GetTableData for the table's metadata and rows, then writes a fixed metadata block followed by
 * those rows. GetTableData looks at the table's first element to pick a row builder for materials,
 * cross-sections, fasteners or plate thicknesses. Each builder emits four leading rows (column
 * names, units, unit coefficients and a "Data" marker) and then one row per element. An element is
 * read through its typed interface, or, when it is a plain MprlElementData, through its property
 * bag keyed "Interface.Property".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Microsoft.Win32;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlClient.View.StringMap;

namespace SyneLin.MprlClient.Editor.Util
{
    public partial class ExporterCSV
    {
        #region Export

        /// <summary>
        /// Returns false when the table cannot be read or the user cancels the save dialog, and
        /// true once the file has been written. When fileName is empty a save dialog supplies it;
        /// otherwise the given path is used as is and any existing file is overwritten.
        /// </summary>
        public static bool WriteTableToCSVFile(IStorage storage, Guid tableUniqueID, string fileName = "")
        {
            // The whole table is gathered before any dialog is shown, so an unexportable table
            // never prompts the user.
            TableData tblData;
            if (!GetTableData(tableUniqueID, storage, out tblData))
                return false;


            // Only an empty or null name opens the dialog; any other string, even one naming a
            // missing folder, is written to directly.
            if (String.IsNullOrEmpty(fileName))
            {
                SaveFileDialog dialog = new SaveFileDialog();

                // we will use translation if possible

                if (!MprlStringMap.MprlString.TryGetValue(tblData.Group, out string groupName))
                {
                    groupName = tblData.Group;
                }
                // The suggested name joins the display group with the raw table name, for example
                // group "Steel" and table "S235" give "Steel_S235.csv"; Trim runs before the
                // extension is added, so only outer spaces of the joined name are cut.
                dialog.FileName = (groupName + "_" + tblData.TableName).Trim() + ".csv";

                // Removing illegal chars that can cause problems while exporting
                string illegalChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
                // Each invalid file-name or path character becomes "_", so a table named "A/B" in
                // group "G" is suggested as "G_A_B.csv"; this runs on the suggestion only, before
                // the user edits it.
                foreach(var illegalChar in illegalChars)
                {
                    dialog.FileName = dialog.FileName.Replace(illegalChar.ToString(), "_");
                }

                dialog.Filter = "CSV file|*.csv";

                // ShowDialog returns a nullable bool, and both null and false are treated as a
                // cancel that ends the export without writing anything.
                bool? result = dialog.ShowDialog();

                if (result.HasValue)
                {
                    if (result.Value == false)
                        return false;
                }
                else
                    return false;

                // The path the user picked replaces the empty argument, so the write below is
                // shared by both entry routes.
                fileName = dialog.FileName;
            }

            // GetDirectoryName gives an empty string for a bare name such as "x.csv", and in that
            // case no folder is created and the file lands in the current directory.
            string path = Path.GetDirectoryName(fileName);
            if (!String.IsNullOrEmpty(path) && !Directory.Exists(path))
                Directory.CreateDirectory(path);

            // but we will export name of the table (non translated name) !!!
            using (TextWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                // header
                writer.WriteLine("\"MPRL table v3.0\"");  // format, version

                // tableData ( what we have in Presentation )
                writer.WriteLine(String.Format("\"TableName\";;\"{0}\"", tblData.TableName));
                // Each metadata line is a quoted key and a quoted value joined by ";"; only the
                // TableName line has an empty field between them.
                writer.WriteLine(String.Format("\"TableID\";\"{0}\"", tableUniqueID));
                writer.WriteLine(String.Format("\"TableType\";\"{0}\"", tblData.TableType));
                writer.WriteLine(String.Format("\"Group\";\"{0}\"", tblData.Group));
                writer.WriteLine(String.Format("\"TableParam1\";\"{0}\"", tblData.TableParam1));
                writer.WriteLine(String.Format("\"TableParam2\";\"{0}\"", tblData.TableParam2));
                writer.WriteLine(String.Format("\"TableParam3\";\"{0}\"", tblData.TableParam3));
                // A line of two bare separators ends the metadata block; the row data produced by
                // the builders follows it.
                writer.WriteLine(";;");

                // Cells are written exactly as the builders produced them, so quoting is decided
                // there: names and IDs arrive already wrapped in quotes, numbers arrive bare.
                foreach (IList<string> row in tblData.Rows)
                {
                    // Despite its name the flag is true until the first cell is written, which
                    // keeps a leading ";" off each line; a row ["a","b","c"] becomes "a;b;c".
                    bool not_first = true;
                    foreach (var value in row)
                    {
                        if (not_first)
                        {
                            writer.Write(value);
                            not_first = false;
                        }
                        else
                            writer.Write(string.Format(";{0}", value));
                    }
                    // One line per row, even for the single-cell "Data" marker row, which gives a
                    // line with no separators.
                    writer.WriteLine();
                }                        
            }

            // Reached only after the writer is disposed, so the file has been flushed and closed
            // when true is returned.
            return true;
        }

        /// <summary>
        /// Fills tblData from the storage. Returns false when the table has no properties, no
        /// first element, or no rows can be built for it.
        /// </summary>
        static bool GetTableData(Guid uniqueTableID, IStorage storage, out TableData tblData )
        {
            // tblData is assigned first so the out parameter is set on every early return.
            tblData = new TableData();
            // The element headers are fetched before the properties, but they are first used at
            // the FirstOrDefault call below.
            IList<IMprlElementHeader> items = storage.GetTable(uniqueTableID);

            IList<PropertyDescriptor> properties = storage.GetTableProperties(uniqueTableID);
            if (properties == null)
                return false;

            // Type and name are converted without a null check, unlike the three params and the
            // group below, which fall back to an empty string when ReadProperty gives null.
            tblData.TableType = ReadProperty(properties, "MprlTable.TableType").ToString();
            tblData.TableName = ReadProperty(properties, "MprlTable.Name").ToString();
            object obj = ReadProperty(properties, "MprlTable.TableParam1");
            // Missing params become empty strings, so their metadata lines still appear in the
            // file as "".
            tblData.TableParam1 = (obj == null)? string.Empty : obj.ToString();
            obj = ReadProperty(properties, "MprlTable.TableParam2");
            tblData.TableParam2 = (obj == null) ? string.Empty :  obj.ToString();
            obj = ReadProperty(properties, "MprlTable.TableParam3");
            tblData.TableParam3 = (obj == null) ? string.Empty : obj.ToString();
            obj = ReadProperty(properties, "MprlTable.GroupName");
            tblData.Group = (obj == null) ? string.Empty : obj.ToString();
            // Only the first header's element decides the table kind; every other element is later
            // checked against the same kind and skipped if it does not match.
            IMprlElement elementForTableType = storage.GetElement(items.FirstOrDefault());

            if (elementForTableType == null) // We can not read table meta specific data for such a systems where you can add empty ("EMPTY") table.
                return false;

            // A table whose first element matches none of these kinds leaves Rows null, and it is
            // then treated as not exportable.
            if (elementForTableType is IMprlMaterial material)
                tblData.Rows  = CreateMaterialTableData(storage, items, material.MaterialType);
            else if (elementForTableType is IMprlCrossSection crossSection)
                tblData.Rows = CreateCrossSectionTableData(storage, items, crossSection.CrossSectionType);
            else if (elementForTableType is IMprlFastener fastener)
                tblData.Rows = CreateFastenerTableData(storage, items, fastener.TypeOfFastener);
            else if (elementForTableType is ISteelPlateThickness)
                tblData.Rows = CreatePlateThicknessTableData(storage, items);

            // Rows is null when no branch matched or when the chosen builder returned null, for
            // example for an empty table or a cross-section type the switch does not handle.
            if (tblData.Rows == null)
                return false;

            return true;
        }

        #region Rows

        /// <summary>
        /// Builds the rows for a plate-thickness table with a single Thickness column; returns null
        /// for a table with no headers.
        /// </summary>
        static IList<IList<string>> CreatePlateThicknessTableData(IStorage storage, IList<IMprlElementHeader> table)
        {
            // An empty table gives null, not a list holding only the four leading rows, so
            // GetTableData reports it as not exportable.
            if (!table.Any())
                return null;

            // csv will be import by CommonUI_Descriptions, with unit conversion based on ini file
            NumberFormatInfo nfi = new NumberFormatInfo() { NumberDecimalSeparator = Settings.Default.DecimalSeparator, NumberGroupSeparator = Settings.Default.NumberGroupSeparator };

            // mm  : 0.001
            // mm2 : 0.000001

            // funkce poèítají v metrech     0.001 * 0.001 = 0.000001 2/3m

            IList<IList<string>> rows = new List<IList<string>>();
            // The four leading rows share one column layout: column names, units, the coefficient
            // that turns a written number back into the stored value, and a "Data" marker that the
            // element rows follow.
            rows.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"Thickness\"" });
            rows.Add(new List<string> { "\"Unit\"", "", "\"mm\"" });
            // Written with nfi directly, so with "," as the decimal separator the coefficient
            // reads "0,001"; the "G" format never inserts group separators, so only the decimal
            // separator affects the output.
            rows.Add(new List<string> { "\"UnitCoeff\"", "", (0.001d).ToString(nfi) });
            rows.Add(new List<string> { "\"Data\"" });

            // Elements that are neither an ISteelPlateThickness nor an MprlElementData add no row,
            // so the row count can be lower than the header count.
            foreach (var header in table)
            {
                IMprlElement table_component = storage.GetElement(header);
                // Dividing by the coefficient converts the stored value into the column's unit: a
                // stored 0.02 is written as about 20, and 20 × 0.001 gives it back.
                if (table_component is ISteelPlateThickness data)
                {
                    List<string> row = new List<string>
                    {
                        String.Format("\"{0}\"", header.Name),
                        String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                        (data.Thickness / 0.001d).ToString("G", nfi)
                    };
                    rows.Add(row);
                }
                else if (table_component is MprlElementData plateThickness)
                {
                    // The property-bag branch reads the same value by the key
                    // "ISteelPlateThickness.Thickness"; the (double) cast unboxes, so the stored
                    // object must be a boxed double or the cast throws.
                    List<string> row = new List<string>
                    {
                        String.Format("\"{0}\"", header.Name),
                        String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),

                        ((double)ReadProperty(plateThickness.Data, nameof(ISteelPlateThickness) + "." + nameof(ISteelPlateThickness.Thickness)) / 0.001d).ToString("G", nfi)
                    };
                    rows.Add(row);
                }

            }
            return rows;
        }


        /// <summary>
        /// Builds the rows for a fastener table; the four type blocks below are independent ifs, so
        /// a type none of them matches returns an empty list rather than null.
        /// </summary>
        static IList<IList<string>> CreateFastenerTableData(IStorage storage, IList<IMprlElementHeader> table, FastenerType fastenerType)
        {
            // The emptiness check runs before the type is examined, so an empty table gives null
            // for every fastener type.
            if (!table.Any())
                return null;

            // csv will be import by CommonUI_Descriptions, with unit conversion based on ini file
            NumberFormatInfo nfi = new NumberFormatInfo() { NumberDecimalSeparator = Settings.Default.DecimalSeparator, NumberGroupSeparator = Settings.Default.NumberGroupSeparator };

            // funkce poèítají v metrech     0.001 * 0.001 = 0.000001 2/3m
            IList<IList<string>> rows = new List<IList<string>>();

            if (fastenerType == FastenerType.Bolt)
            {
                rows.Add(new List<string> { "\"Header\"", "\"ElementID\"",
                                            "\"Diameter\"", "\"BoreHole\"", "\"BoltKeyDiameter\"", "\"HeadDiameter\"", "\"DiagonalHeadDiameter\"", "\"HeadHeight\"", "\"Area\"", "\"TensileStressArea\""  });
                rows.Add(new List<string> { "\"Unit\"", "", "\"mm\"", "\"mm\"" , "\"mm\""  , "\"mm\""        , "\"mm\""                 , "\"mm\""      , "\"mm2\"" , "\"mm2\"" });     // mm2 / 1 000 000
                // Lengths use 0.001 and areas 0.000001, the square of the length coefficient,
                // matching the mm and mm2 units in the row above.
                rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.000001), Double(0.000001)});
                rows.Add(new List<string> { "\"Data\"" });
                foreach (var header in table)
                {
                    IMprlElement table_component = storage.GetElement(header);
                    // Each cell in a bolt row lines up with one header column; GrossCssArea goes
                    // into the column named "Area", so the header text and the property name
                    // differ there.
                    if (table_component is IBolt data)
                    {
                        List<string> row = new List<string>() {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            (data.Diameter / 0.001d).ToString("G", nfi),
                            (data.BoreHole / 0.001d ).ToString("G", nfi),
                            (data.BoltKeyDiameter / 0.001d ).ToString("G", nfi),
                            (data.HeadDiameter / 0.001d ).ToString("G", nfi),
                            (data.DiagonalHeadDiameter / 0.001d ).ToString("G", nfi),
                            (data.HeadHeight / 0.001d ).ToString("G", nfi),
                            (data.GrossCssArea / 0.000001d).ToString("G", nfi),
                            (data.TensileStressArea / 0.000001d).ToString("G", nfi)
                        };
                        rows.Add(row);
                    } else if (table_component is MprlElementData mprlData)
                    {
                        // Mirrors the typed bolt row cell for cell, reading each value from the
                        // property bag under "IBolt.<property>" instead; the cell order must stay
                        // identical for both branches.
                        List<string> row = new List<string>() {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),

                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.Diameter))                  / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.BoreHole))                  / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.BoltKeyDiameter))           / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.HeadDiameter))              / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.DiagonalHeadDiameter))      / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.HeadHeight))                / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.GrossCssArea))              / 0.000001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IBolt) + "." + nameof(IBolt.TensileStressArea))         / 0.000001d).ToString("G", nfi)
                        };
                        rows.Add(row);
                    }
                }
            }
            // The nut block repeats the bolt pattern with four length columns, each using the
            // 0.001 coefficient.
            if (fastenerType == FastenerType.Nut)
            {
                rows.Add(new List<string> { "\"Header\"", "\"ElementID\"" ,"\"InternalDiameter\"", "\"ExternalDiameter\"", "\"Thickness\"" , "\"Diameter\""  });
                rows.Add(new List<string> { "\"Unit\"", "", "\"mm\""  , "\"mm\""  , "\"mm\""     , "\"mm\""  });
                rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001)});
                rows.Add(new List<string> { "\"Data\"" });
                foreach (var header in table)
                {
                    IMprlElement table_component = storage.GetElement(header);
                    // A nut element found while building a table of another type is ignored,
                    // because each block only tests the interface of its own type.
                    if (table_component is INut data)
                    {
                        List<string> row = new List<string>
                        {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            (data.InternalDiameter / 0.001).ToString("G", nfi),
                            (data.ExternalDiameter / 0.001).ToString("G", nfi),
                            (data.Thickness / 0.001).ToString("G", nfi),
                            (data.Diameter / 0.001).ToString("G", nfi)
                        };
                        rows.Add(row);
                    }
                    else if (table_component is MprlElementData mprlData)
                    {
                        List<string> row = new List<string>() {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            ((double)ReadProperty(mprlData.Data, nameof(INut) + "." + nameof(INut.InternalDiameter)) / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(INut) + "." + nameof(INut.ExternalDiameter)) / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(INut) + "." + nameof(INut.Thickness))        / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(INut) + "." + nameof(INut.Diameter))         / 0.001d).ToString("G", nfi)
                        };
                        rows.Add(row);
                    }
                }
            }
            // The washer block has three length columns; it reads the same property names as the
            // first three nut columns, but from IWasher.
            if (fastenerType == FastenerType.Washer)
            {
                rows.Add(new List<string> { "\"Header\"", "\"ElementID\""  , "\"InternalDiameter\"", "\"ExternalDiameter\"", "\"Thickness\""  });
                rows.Add(new List<string> { "\"Unit\""  , "" , "\"mm\""  , "\"mm\""  , "\"mm\""   });
                rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(0.001), Double(0.001) , Double(0.001)});
                rows.Add(new List<string> { "\"Data\"" });
                foreach (var header in table)
                {
                    IMprlElement table_component = storage.GetElement(header);
                    if (table_component is IWasher data)
                    {
                        List<string> row = new List<string>
                        {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            (data.InternalDiameter / 0.001).ToString("G", nfi),
                            (data.ExternalDiameter / 0.001).ToString("G", nfi),
                            (data.Thickness / 0.001).ToString("G", nfi)
                        };
                        rows.Add(row);
                    }
                    else if (table_component is MprlElementData mprlData)
                    {
                        List<string> row = new List<string>() {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            ((double)ReadProperty(mprlData.Data, nameof(IWasher) + "." + nameof(IWasher.InternalDiameter)) / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IWasher) + "." + nameof(IWasher.ExternalDiameter)) / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(mprlData.Data, nameof(IWasher) + "." + nameof(IWasher.Thickness))        / 0.001d).ToString("G", nfi)
                        };
                        rows.Add(row);
                    }
                }
            }
            // Bolt-assembly rows carry references to other elements as well as dimensions, which
            // gives 22 columns in total.
            if (fastenerType == FastenerType.BoltAssembly)
            {
                rows.Add(new List<string>
                {
                                            "\"Header\"", "\"ElementID\"",
                                            "\"BoltID\"", "\"BoltTableID\"",
                                            "\"BoltGradeID\"", "\"BoltGradeTableID\"",

                                            "\"NutID\"","\"NutTableID\"",

                                            "\"WasherAtHead\"", "\"WasherAtNut\"",

                                            "\"WasherID\"", "\"WasherTableID\"",


                                            "\"Diameter\"", "\"BoreHole\"",
                                            "\"HeadDiameter\"", "\"DiagonalHeadDiameter\"",
                                            "\"HeadHeight\"", "\"Area\"", "\"TensileStressArea\"",
                                            "\"NutThickness\"","\"WasherThickness\"",
                                            "\"Preloaded\""
                });
                // The unit row has one leading label, eleven blanks for the ID and flag columns
                // and nine units, so it stops after WasherThickness and Preloaded gets no unit
                // cell.
                rows.Add(new List<string>
                {
                                            "\"Unit\"", "", "", "", "", "", "", "", "", "","", "",
                                            "\"mm\"", "\"mm\"",
                                            "\"mm\"", "\"mm\"",
                                            "\"mm\"", "\"mm2\"", "\"mm2\"",
                                            "\"mm\"","\"mm\""
                }); // mm2 / 1 000 000
                // The coefficient row follows the same 21-cell layout as the unit row, with blanks
                // where a column has no number to scale.
                rows.Add(new List<string>
                {
                                            "\"UnitCoeff\"", "", "", "", "", "", "", "", "", "", "", "",
                                            Double(0.001), Double(0.001),
                                            Double(0.001), Double(0.001),
                                            Double(0.001), Double(0.000001), Double(0.000001),
                                            Double(0.001),Double(0.001)
                });
                rows.Add(new List<string> { "\"Data\"" });
                foreach (var header in table)
                {
                    IMprlElement table_component = storage.GetElement(header);
                    // IDs and washer flags are read through IBoltAssembly, while the dimensions
                    // and Preloaded come from the same element seen as IBoltAssembly2; the "as"
                    // cast gives null if the element is not also an IBoltAssembly2.
                    if (table_component is IBoltAssembly data2)
                    {
                        // Bool cells such as the washer flags and Preloaded are written by
                        // ToString, giving True or False without quotes.
                        IBoltAssembly2 data = table_component as IBoltAssembly2;
                        List<string> row = new List<string>
                        {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            String.Format("\"{0}\"", data2.SelectedBoltID.ToString("B")),
                            String.Format("\"{0}\"", data2.SelectedBoltTableID.ToString("B")),
                            String.Format("\"{0}\"", data2.BoltGradeID.ToString("B")),
                            String.Format("\"{0}\"", data2.BoltGradeTableID.ToString("B")),
                            String.Format("\"{0}\"", data2.SelectedNutID.ToString("B")),
                            String.Format("\"{0}\"", data2.SelectedNutTableID.ToString("B")),
                            data2.WasherAtHeat.ToString(),
                            data2.WasherAtNut.ToString(),
                            String.Format("\"{0}\"", data2.SelectedWasherID.ToString("B")),
                            String.Format("\"{0}\"", data2.SelectedWasherTableID.ToString("B")),
                            (data.Diameter / 0.001d).ToString("G", nfi),
                            (data.BoreHole / 0.001d).ToString("G", nfi),
                            (data.HeadDiameter / 0.001d).ToString("G", nfi),
                            (data.DiagonalHeadDiameter / 0.001d).ToString("G", nfi),
                            (data.HeadHeight / 0.001d).ToString("G", nfi),
                            (data.GrossCssArea / 0.000001d).ToString("G", nfi),
                            (data.TensileStressArea / 0.000001d).ToString("G", nfi),
                            (data.NutThickness / 0.001d).ToString("G", nfi),
                            (data.WasherThickness / 0.001d).ToString("G", nfi),
                            data.Preloaded.ToString()
                        };
                        rows.Add(row);
                    }
                    else if (table_component is MprlElementData data)
                    {
                        // For a property-bag element the selected bolt, nut and washer IDs and
                        // their table IDs are written as Guid.Empty; only the two grade IDs are
                        // read from the bag.
                        List<string> row = new List<string>
                        {
                            String.Format("\"{0}\"", header.Name),
                            String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                            Guid.Empty.ToString("B"),
                            Guid.Empty.ToString("B"),
                            ((Guid)ReadProperty(data.Data, nameof(IBoltAssembly) + "." + nameof(IBoltAssembly.BoltGradeID))      ).ToString("B"),
                            ((Guid)ReadProperty(data.Data, nameof(IBoltAssembly) + "." + nameof(IBoltAssembly.BoltGradeTableID))  ).ToString("B"),
                            Guid.Empty.ToString("B"),
                            Guid.Empty.ToString("B"),
                            ReadProperty(data.Data, "BoltAssembly.WasherAtHeat").ToString(),
                            ReadProperty(data.Data, "BoltAssembly.WasherAtNut").ToString(),
                            Guid.Empty.ToString("B"),
                            Guid.Empty.ToString("B"),
                            ((double)ReadProperty(data.Data, "BoltAssembly.Diameter")             / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.BoreHole")             / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.HeadDiameter")         / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.DiagonalHeadDiameter") / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.HeadHeight")           / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.GrossCssArea")         / 0.000001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.TensileStressArea")    / 0.000001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.NutThickness")         / 0.001d).ToString("G", nfi),
                            ((double)ReadProperty(data.Data, "BoltAssembly.WasherThickness")      / 0.001d).ToString("G", nfi),
                            ReadProperty(data.Data, "BoltAssembly.Preloaded").ToString()
                        };
                        rows.Add(row);
                    }
                }
            }
            // Rows for the matching type are returned; for an unmatched type this is the empty
            // list created at the start.
            return rows;
        }

        /// <summary>
        /// Sends each cross-section kind to its own row builder and returns null for any kind not
        /// listed, which makes GetTableData refuse the export.
        /// </summary>
        static IList<IList<string>> CreateCrossSectionTableData(IStorage storage, IList<IMprlElementHeader> table, CssType cssType)
        {
            switch (cssType)
            {
                case CssType.ClosedAngle:
                    return CreateCssTableData_Angle(storage, table);
                case CssType.ClosedCircle:
                    return CreateCssTableData_CircularHollow(storage, table);
                case CssType.ClosedChannel:
                    return CreateCssTableData_Channel(storage, table);
                case CssType.ClosedISection:
                    return CreateCssTableData_ISection(storage, table);
                case CssType.ClosedRHSection:
                    return CreateCssTableData_RHS(storage, table);
                case CssType.ClosedSquare:
                    return CreateCssTableData_SquareHollow(storage, table);
                case CssType.Rod:
                    return CreateCssTableData_Rod(storage, table);
                case CssType.OpenChannel:
                    // Open channels reuse the I-section builder, the same one used for
                    // ClosedISection.
                    return CreateCssTableData_ISection(storage, table);
                case CssType.Plate:
                    return CreateCssTableData_WideFlatPlate(storage, table);
                // Any other CssType value lands here, and the null it returns ends the export with
                // false.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the rows for a wide flat plate table with two dimension columns, B and D, both
        /// written in the unit that the 0.001 coefficient gives.
        /// </summary>
        static IList<IList<string>> CreateCssTableData_WideFlatPlate(IStorage storage, IList<IMprlElementHeader> table)            
        {
            // Returns null for an empty table, like the other builders.
            if (!table.Any())
                return null;
            IList<IList<string>> rows = new List<IList<string>>();

            // csv will be import by CommonUI_Descriptions, with unit conversion based on ini file
            NumberFormatInfo nfi = new NumberFormatInfo() { NumberDecimalSeparator = Settings.Default.DecimalSeparator, NumberGroupSeparator = Settings.Default.NumberGroupSeparator };

            // The leading rows come from WriteCssTableHeader for CssType.Plate, and the cells
            // added below must follow the column order it writes.
            WriteCssTableHeader(CssType.Plate, rows);

            foreach (var header in table)
            {
                IMprlElement table_component = storage.GetElement(header);
                if (table_component is IMprlCrossSection data)
                {
                    // The dimension object is cast with "as", so a cross-section whose Dimension
                    // is not a wide flat plate gives null here before B is read.
                    ICssDimensionWideFlatPlate css = data.Dimension as ICssDimensionWideFlatPlate;
                    List<string> row = new List<string>
                    {
                        String.Format("\"{0}\"", header.Name),
                        String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),
                        (css.B / 0.001).ToString("G", nfi),
                        (css.D / 0.001).ToString("G", nfi)
                    };

                    rows.Add(row);
                }
                else if (table_component is MprlElementData data2)
                {
                    // The property-bag branch reads B and D under the keys
                    // "ICssDimensionWideFlatPlate.B" and "ICssDimensionWideFlatPlate.D", and
                    // divides them by the same 0.001 coefficient as the typed branch.
                    List<string> row = new List<string>
                    {
                        String.Format("\"{0}\"", header.Name),
                        String.Format("\"{0}\"", header.UniqueElementId.ToString("B")),

                        ((double)ReadProperty(data2.Data, nameof(ICssDimensionWideFlatPlate) + "." + nameof(ICssDimensionWideFlatPlate.B))/ 0.001d).ToString("G", nfi),
                        ((double)ReadProperty(data2.Data, nameof(ICssDimensionWideFlatPlate) + "." + nameof(ICssDimensionWideFlatPlate.D)) / 0.001d).ToString("G", nfi),
                    };

                    rows.Add(row);
                }
            }
            return rows;
        }
        #endregion

        #endregion
    }
}
