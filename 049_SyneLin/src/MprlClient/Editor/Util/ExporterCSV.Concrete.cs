/*
 * Builds the rows of a CSV table for a list of concrete material elements fetched from storage.
 * The output is a block of header rows chosen once from the first element, then a "Data" marker
 * row, then one row per element. Each element is matched either against a typed concrete material
 * interface or, for generic MprlElementData, against the country code stored in its property bag.
 * Every numeric value is divided by the coefficient shown in the matching UnitCoeff row, then
 * formatted with decimal and group separators taken from the application settings. The method only
 * assembles the rows; nothing is written to a file here.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using GALVENO;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Material.IS;

#endregion

namespace SyneLin.MprlClient.Editor.Util
{
    /// <summary>
    /// Exportes MPRL storage into CSV file
    /// </summary>
    public partial class ExporterCSV
    {
        /// <summary>
        /// Returns null for an empty table, otherwise a list of rows whose header block depends on
        /// the kind of the first element. Each data row's column count and order follow the branch
        /// taken for that row's own element, while the header block follows the first element
        /// alone. A table holding several kinds therefore gets rows laid out by their own kind
        /// under one shared header. Elements that match no branch produce no row. The "Data" marker
        /// row is written even when no header block matched.
        /// </summary>
        private static IList<IList<string>> CreateMaterialTableData_Concrete(
            IStorage storage,
            IList<IMprlElementHeader> table)
        {
            // The empty check must come before table.First() below, which would throw on an empty
            // sequence. Callers get null here rather than an empty list, so they have to test for
            // null before writing.
            if (!table.Any()) return null;

            // Collects every row in output order: header, unit and coefficient rows first, then
            // the "Data" marker, then the element rows. Each inner list is one CSV line of cells
            // that are already quoted or formatted, so the writer only needs to join them.
            IList<IList<string>> list = new List<IList<string>>();

            // A new NumberFormatInfo starts from culture-independent defaults, and only its two
            // separators are replaced. Whatever the variable name suggests, the format follows the
            // user settings: with a DecimalSeparator setting of ",", a value of 2.5 is written as
            // "2,5".
            var usCulture = new System.Globalization.NumberFormatInfo();
            usCulture.NumberDecimalSeparator = Settings.Default.DecimalSeparator;
            // The "G" format used for every number below emits no group separators, so this
            // setting changes no cell produced in this method.
            usCulture.NumberGroupSeparator = Properties.Settings.Default.NumberGroupSeparator;

            // Only the first header is resolved at this point. Its element alone decides which
            // header block is written for the whole table.
            IMprlElement oneElement = storage.GetElement(table.First());
            // Typed elements keep Unknown, and no branch below tests for Unknown, so for them the
            // header block is chosen by interface type alone.
            CountryCode countryCode = CountryCode.Unknown;
            if (oneElement is MprlElementData) 
            {
                // Generic elements keep their values in a property bag keyed by
                // "Interface.Property" strings. The stored country code is turned into text and
                // parsed back into the enum. Enum.Parse throws on text it cannot parse, and that
                // aborts the whole export.
                countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), ReadProperty((oneElement as MprlElementData).Data, "IMprlMaterial.CountryCode").ToString());
            }

            // The branches are tried in order and the first match wins. Generic elements with an
            // AT or PT code share the block used for the ECEN and GFRP interfaces. A generic PT
            // table therefore gets the same header columns as a typed ECEN or GFRP table.
            if (oneElement is IMprlMatConcreteECEN ||
                oneElement is IMprlMatConcreteGFRP ||
                (oneElement is MprlElementData && countryCode == CountryCode.AT) ||
                (oneElement is MprlElementData && countryCode == CountryCode.PT))
            {
                // Header row: a leading label cell, the name/id pair, the seven common material
                // values, then the code-specific values. The names are literal strings that
                // already carry their quotes, so they are not passed through Quotation.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Ecm\"",
                                              "\"Fck\"",
                                              "\"Fcm\"",
                                              "\"Fctm\"",
                                              "\"Fctk_0_05\"",
                                              "\"Fctk_0_95\"",
                                              "\"NFactor\"",
                                              "\"Epsc1\"",
                                              "\"Epsc2\"",
                                              "\"Epsc3\"",
                                              "\"Epscu1\"",
                                              "\"Epscu2\"",
                                              "\"Epscu3\"",
                                              "\"StoneDiameter\"",
                                              "\"CementClass\"",
                                              "\"AggregateType\"",
                                              "\"DiagramType\"",
                                              "\"PlainConcreteDiagram\"",
                                              "\"SilicaFume\"",
                                              "\"CalculateDependentValues\""
                                             });
                // Unit row, aligned column by column with the header above. The ElementID column
                // gets an empty cell, strains are given in units of 1e-4, stone diameter in mm,
                // enum columns as "-" and the two flags as "boolean".
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"1e-4\"", "\"1e-4\"", "\"1e-4\"", "\"1e-4\"", "\"1e-4\"", "\"1e-4\"", "\"mm\"", "\"-\"", "\"-\"", "\"-\"", "\"-\"", "\"boolean\"", "\"boolean\"" });
                // UnitCoeff row: each coefficient is the divisor applied to the stored value in
                // the same data column. For example, a stored E of 3.0e10 divided by 1e+6 gives
                // 30000, and an Epsc2 of 0.002 divided by 1e-4 gives about 20. Columns without a
                // coefficient get empty cells, and the numeric coefficients are turned into cells
                // by the Double helper.
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), "1", Double(1e-4), Double(1e-4), Double(1e-4), Double(1e-4), Double(1e-4), Double(1e-4), Double(1e-3), "", "", "", "", "", "", "" });
            }
            else if (oneElement is IMprlMaterialConcreteSIA ||
                (oneElement is MprlElementData && countryCode == CountryCode.CH))
            {
                // SIA block: the ECEN-style columns without the third strain set and without
                // silica fume. Tck is added after Fctm, and Nfc, Epsc1d and Epsc2d take the place
                // of the ECEN factor and strains.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Ecm\"",
                                              "\"Fck\"",
                                              "\"Fcm\"",
                                              "\"Fctm\"",
                                              "\"Tck\"",
                                              "\"Fctk_0_05\"",
                                              "\"Fctk_0_95\"",
                                              "\"Nfc\"",
                                              "\"Epsc1d\"",
                                              "\"Epsc2d\"",
                                              "\"StoneDiameter\"",
                                              "\"CementClass\"",
                                              "\"AggregateType\"",
                                              "\"DiagramType\"",
                                              "\"PlainConcreteDiagram\"",
                                              "\"CalculateDependentValues\""
                                             });
                // Units line up with the SIA header: Tck takes MPa like the other strengths, Nfc
                // is dimensionless, and the two strains are in 1e-4.
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"1e-4\"", "\"1e-4\"", "\"mm\"", "\"-\"", "\"-\"", "\"-\"", "\"-\"", "\"boolean\"", "\"boolean\"" });
                // Coefficients follow the same order. Tck is divided by 1e+6 and both strain
                // columns by 1e-4, so a stored Epsc1d of 0.0025 is written as about 25.
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), Double(1e+6), "1", Double(1e-4), Double(1e-4), Double(1e-3), "", "", "", "", "", ""});
            }
            else if (oneElement is IMprlMatConcreteACI ||
                (oneElement is MprlElementData && countryCode == CountryCode.US))
            {
                // ACI block: the common material columns plus Fc and Eps_0 only.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Fc\"",
                                              "\"Eps_0\""
                                             });
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"-\""});
                // Eps_0 has coefficient 1, and the data rows write it without any division, so the
                // stored strain appears unchanged.
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6), "1"});
            }
            else if (oneElement is IMprlMaterialConcreteCAN ||
                (oneElement is MprlElementData && countryCode == CountryCode.CA))
            {
                // CAN block: the common columns plus a single strength column, Fc. The AUS and RUS
                // blocks below have the same shape, with RUS heading the column Fck.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Fc\""
                                             });
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"" });
                // Fc is scaled like E, by 1e+6, so a stored 3.5e7 is written as 35.
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6) });
            }
            else if (oneElement is IMprlMaterialConcreteAUS ||
                (oneElement is MprlElementData && countryCode == CountryCode.AU))
            {
                // AUS block, laid out and scaled exactly like the CAN block.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Fc\""
                                             });
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"" });
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6) });
            }
            else if (oneElement is IMprlMaterialConcreteRUS ||
                (oneElement is MprlElementData && countryCode == CountryCode.RU))
            {
                // RUS block: the same units and coefficients as CAN and AUS, with the strength
                // column headed Fck.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Fck\""
                                             });
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"" });
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6) });
            }
            else if (oneElement is IMprlMaterialConcreteIND ||
                (oneElement is MprlElementData && countryCode == CountryCode.IN))
            {
                // IND block: the common columns, then Ecm and Fck in MPa, then the strains Epsc2
                // and Epscu2.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Ecm\"",
                                              "\"Fck\"",
                                              "\"Epsc2\"",
                                              "\"Epscu2\""
                                             });
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"-\"" });
                // Unlike the ECEN block, the two strain columns here carry unit "-" and
                // coefficient 1. The IND data rows below write them without the 1e-4 scaling, so a
                // stored 0.002 appears as 0.002.
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6), Double(1e+6), "1", "1" });
            } else if (oneElement is IMprlMaterialConcreteHKG ||
                (oneElement is MprlElementData && countryCode == CountryCode.HK))
            {
                // HKG block: the common columns, then Ecm, Fcu and Epscu2.
                list.Add(new List<string>() { "\"Header\"",
                                              "\"ElementID\"",
                                              "\"E\"",
                                              "\"G\"",
                                              "\"Poisson\"",
                                              "\"UnitMass\"",
                                              "\"SpecificHeat\"",
                                              "\"ThermalExpansion\"",
                                              "\"ThermalConductivity\"",
                                              "\"Ecm\"",
                                              "\"Fcu\"",
                                              "\"Epscu2\""
                                             });
                list.Add(new List<string>() { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"-\"" });
                // Epscu2 again has unit "-" and coefficient 1, matching the unscaled value in the
                // HKG data rows.
                list.Add(new List<string>() { "\"UnitCoeff\"", "", Double(1e+6), Double(1e+6), "1", "1", "1", "1", Double(1e-6), Double(1e+6), Double(1e+6), "1" });
            }

            // Marker row that separates the unit preamble from the element rows. It is added even
            // when no header block matched, so the output for an unrecognised first element starts
            // directly with this row.
            list.Add(new List<string>() { "\"Data\"" });

            // Elements are written in table order, at most one row each. An element that matches
            // no branch is skipped silently.
            foreach (IMprlElementHeader ele in table)
            {
                // Each header is resolved again here, the first one included, since only its
                // element was fetched above.
                IMprlElement mat = storage.GetElement(ele);

                // The typed checks run in this order, and an element implementing more than one of
                // these interfaces is written by the first branch it matches. The branch depends
                // only on this element, not on the header block chosen earlier.
                if (mat is IMprlMatConcreteECEN)
                {
                    // The branch relies on the element also implementing IMprlMaterial. If it does
                    // not, as yields null and the first access to m throws.
                    IMprlMaterial m = mat as IMprlMaterial;
                    // Both variables refer to the same object: m gives the shared material values
                    // and ma the code-specific ones.
                    IMprlMatConcreteECEN ma = mat as IMprlMatConcreteECEN;
                    // Each stored value is divided by its column coefficient and formatted with
                    // "G" and the configured separators; the divisions by 1.0 leave the value
                    // unchanged. The name and the id (formatted with "B") go through Quotation.
                    // Enum columns are written as unquoted integers, while the three flags are
                    // written as quoted text.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Ecm / 1e+6).ToString("G", usCulture),
                        (ma.Fck / 1e+6).ToString("G", usCulture),
                        (ma.Fcm / 1e+6).ToString("G", usCulture),
                        (ma.Fctm / 1e+6).ToString("G", usCulture),
                        (ma.Fctk_0_05 / 1e+6).ToString("G", usCulture),
                        (ma.Fctk_0_95 / 1e+6).ToString("G", usCulture),
                        (ma.NFactor / 1.0).ToString("G", usCulture),
                        (ma.Epsc1 / 1e-4).ToString("G", usCulture),
                        (ma.Epsc2 / 1e-4).ToString("G", usCulture),
                        (ma.Epsc3 / 1e-4).ToString("G", usCulture),
                        (ma.Epscu1 / 1e-4).ToString("G", usCulture),
                        (ma.Epscu2 / 1e-4).ToString("G", usCulture),
                        (ma.Epscu3 / 1e-4).ToString("G", usCulture),
                        (ma.StoneDiameter/ 1e-3).ToString("G", usCulture),
                        ((int)ma.CementClass).ToString(),
                        ((int)ma.AggregateType).ToString(),
                        ((int)ma.DiagramType).ToString(),
                        Quotation(ma.PlainConcreteDiagram.ToString()),
                        Quotation(ma.SilicaFume.ToString()),
                        Quotation(ma.CalculateDependentValues.ToString())
                    };
                    // The row has 29 cells in the same order as the ECEN header.
                    list.Add(row);
                }
                else if (mat is IMprlMaterialConcreteSIA)
                {
                    // SIA elements are tested before GFRP. The row follows the 25-column SIA
                    // header cell by cell.
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMaterialConcreteSIA ma = mat as IMprlMaterialConcreteSIA;
                    // Tck is scaled like the other strengths, so 1.5e6 becomes 1.5. Nfc is divided
                    // by 1.0 and so written as stored. The strains are divided by 1e-4, so 0.002
                    // becomes about 20.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Ecm / 1e+6).ToString("G", usCulture),
                        (ma.Fck / 1e+6).ToString("G", usCulture),
                        (ma.Fcm / 1e+6).ToString("G", usCulture),
                        (ma.Fctm / 1e+6).ToString("G", usCulture),
                        (ma.Tck / 1e+6).ToString("G", usCulture),
                        (ma.Fctk_0_05 / 1e+6).ToString("G", usCulture),
                        (ma.Fctk_0_95 / 1e+6).ToString("G", usCulture),
                        (ma.Nfc / 1.0).ToString("G", usCulture),
                        (ma.Epsc1d / 1e-4).ToString("G", usCulture),
                        (ma.Epsc2d / 1e-4).ToString("G", usCulture),
                        (ma.StoneDiameter/ 1e-3).ToString("G", usCulture),
                        ((int)ma.CementClass).ToString(),
                        ((int)ma.AggregateType).ToString(),
                        ((int)ma.DiagramType).ToString(),
                        Quotation(ma.PlainConcreteDiagram.ToString()),
                        Quotation(ma.CalculateDependentValues.ToString())
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMatConcreteGFRP)
                {
                    // GFRP elements write the same columns as ECEN with the same scaling. This
                    // lets them sit under the shared ECEN/GFRP header block.
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMatConcreteGFRP ma = mat as IMprlMatConcreteGFRP;
                    // Identical in order and divisors to the ECEN row: strengths by 1e+6, strains
                    // by 1e-4, stone diameter by 1e-3. A stored 0.016 therefore comes out as about
                    // 16.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Ecm / 1e+6).ToString("G", usCulture),
                        (ma.Fck / 1e+6).ToString("G", usCulture),
                        (ma.Fcm / 1e+6).ToString("G", usCulture),
                        (ma.Fctm / 1e+6).ToString("G", usCulture),
                        (ma.Fctk_0_05 / 1e+6).ToString("G", usCulture),
                        (ma.Fctk_0_95 / 1e+6).ToString("G", usCulture),
                        (ma.NFactor / 1.0).ToString("G", usCulture),
                        (ma.Epsc1 / 1e-4).ToString("G", usCulture),
                        (ma.Epsc2 / 1e-4).ToString("G", usCulture),
                        (ma.Epsc3 / 1e-4).ToString("G", usCulture),
                        (ma.Epscu1 / 1e-4).ToString("G", usCulture),
                        (ma.Epscu2 / 1e-4).ToString("G", usCulture),
                        (ma.Epscu3 / 1e-4).ToString("G", usCulture),
                        (ma.StoneDiameter/ 1e-3).ToString("G", usCulture),
                        ((int)ma.CementClass).ToString(),
                        ((int)ma.AggregateType).ToString(),
                        ((int)ma.DiagramType).ToString(),
                        Quotation(ma.PlainConcreteDiagram.ToString()),
                        Quotation(ma.SilicaFume.ToString()),
                        Quotation(ma.CalculateDependentValues.ToString())
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMatConcreteACI)
                {
                    // ACI rows carry the common values plus Fc and Eps_0.
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMatConcreteACI ma = mat as IMprlMatConcreteACI;
                    // Eps_0 is formatted as stored, with no divisor, in line with its coefficient
                    // of 1. Fc is divided by 1e+6.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Fc / 1e+6).ToString("G", usCulture),
                        (ma.Eps_0).ToString("G", usCulture)
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMaterialConcreteCAN)
                {
                    // CAN rows add only Fc to the common values.
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMaterialConcreteCAN ma = mat as IMprlMaterialConcreteCAN;
                    // A stored Fc of 3.0e7 divided by 1e+6 is written as 30.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Fc / 1e+6).ToString("G", usCulture)
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMaterialConcreteAUS)
                {
                    // Same layout and scaling as the CAN row; only the source interface differs.
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMaterialConcreteAUS ma = mat as IMprlMaterialConcreteAUS;
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Fc / 1e+6).ToString("G", usCulture)
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMaterialConcreteRUS)
                {
                    // Same layout as the CAN and AUS rows, with Fck as the strength value.
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMaterialConcreteRUS ma = mat as IMprlMaterialConcreteRUS;
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Fck / 1e+6).ToString("G", usCulture)
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMaterialConcreteIND)
                {
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMaterialConcreteIND ma = mat as IMprlMaterialConcreteIND;
                    // Ecm and Fck are scaled to MPa, while Epsc2 and Epscu2 are divided by 1.0 and
                    // keep their stored value. The trailing comma in the initializer is allowed by
                    // C# and adds no cell.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (ma.Ecm / 1e+6).ToString("G", usCulture),
                        (ma.Fck / 1e+6).ToString("G", usCulture),
                        (ma.Epsc2 / 1.0).ToString("G", usCulture),
                        (ma.Epscu2 / 1.0).ToString("G", usCulture),
                    };
                    list.Add(row);
                }
                else if (mat is IMprlMaterialConcreteHKG)
                {
                    IMprlMaterial m = mat as IMprlMaterial;
                    IMprlMaterialConcreteHKG ma = mat as IMprlMaterialConcreteHKG;
                    // Fcu is scaled by 1e+6, and Epscu2 is divided by 1.0 and written as stored,
                    // matching the HKG unit row.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (m.G / 1e+6).ToString("G", usCulture),
                        (m.Poisson / 1.0).ToString("G", usCulture),
                        (m.UnitMass / 1.0).ToString("G", usCulture),
                        (m.SpecificHeat / 1.0).ToString("G", usCulture),
                        (m.ThermalExpansion / 1.0).ToString("G", usCulture),
                        (m.ThermalConductivity / 1e-6).ToString("G", usCulture),
                        (m.E / 1e+6).ToString("G", usCulture),
                        (ma.Fcu / 1e+6).ToString("G", usCulture),
                        (ma.Epscu2 / 1.0).ToString("G", usCulture),
                    };
                    list.Add(row);
                }
                else if (mat is MprlElementData)
                {
                    // Generic elements have no typed properties, so every value is looked up by
                    // key and unboxed. Each (double) cast requires the stored value to be a boxed
                    // double; a boxed float or int throws InvalidCastException.
                    MprlElementData data = mat as MprlElementData;
                    // The country code is read again for every element, overwriting the value
                    // taken from the first element. Each generic row therefore picks its layout
                    // from its own stored code. Codes outside the handled set, Unknown included,
                    // produce no row.
                    countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), ReadProperty(data.Data, "IMprlMaterial.CountryCode").ToString());
                    if (countryCode == CountryCode.AT)
                    {
                        // AT rows read ECEN-prefixed keys and follow the ECEN column order. Unlike
                        // the typed row, the enum columns are written as the quoted ToString text
                        // of the stored value rather than an unquoted integer.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Ecm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Fck") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Fcm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Fctm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Fctk_0_05") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Fctk_0_95") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.NFactor") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Epsc1") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Epsc2") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Epsc3") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Epscu1") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Epscu2") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.Epscu3") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteECEN.StoneDiameter") / 1e-3).ToString("G", usCulture),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteECEN.CementClass").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteECEN.AggregateType").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteECEN.DiagramType").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteECEN.PlainConcreteDiagram").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteECEN.SilicaFume").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteECEN.CalculateDependentValues").ToString())
                    };
                        list.Add(row);
                    }
                else if (countryCode == CountryCode.CH)
                {
                    // CH rows read keys under the IMprlMaterialConcreteSIA prefix and apply the
                    // same divisors as the typed SIA row.
                    var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Ecm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Fck") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Fcm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Fctm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Tck") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Fctk_0_05") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Fctk_0_95") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Nfc") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Epsc1d") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.Epsc2d") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteSIA.StoneDiameter") / 1e-3).ToString("G", usCulture),
                        Quotation(ReadProperty(data.Data, "IMprlMaterialConcreteSIA.CementClass").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMaterialConcreteSIA.AggregateType").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMaterialConcreteSIA.DiagramType").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMaterialConcreteSIA.PlainConcreteDiagram").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMaterialConcreteSIA.SilicaFume").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMaterialConcreteSIA.CalculateDependentValues").ToString())
                    };
                        list.Add(row);
                    }
                    else if (countryCode == CountryCode.US)
                    {
                        // US rows read ACI-prefixed keys. Eps_0 is unboxed and formatted without a
                        // divisor.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteACI.Fc") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteACI.Eps_0")).ToString("G", usCulture)
                    };
                        list.Add(row);
                    }
                    else if (countryCode == CountryCode.CA)
                    {
                        // CA rows add only the CAN-prefixed Fc value, divided by 1e+6.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteCAN.Fc") / 1e+6).ToString("G", usCulture)
                    };
                        list.Add(row);
                    }
                    else if (countryCode == CountryCode.AU)
                    {
                        // AU rows mirror the CA row, using the AUS-prefixed Fc key.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteAUS.Fc") / 1e+6).ToString("G", usCulture)
                    };
                        list.Add(row);
                    }
                    else if (countryCode == CountryCode.RU)
                    {
                        // RU rows take the strength from the RUS-prefixed Fck key, divided by
                        // 1e+6.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteRUS.Fck") / 1e+6).ToString("G", usCulture)
                    };
                        list.Add(row);
                    }
                    else if (countryCode == CountryCode.IN)
                    {
                        // IN rows read Ecm, Epsc2 and Epscu2 under the IMprlMatConcreteGFRP prefix
                        // and Fck under the IND prefix. As in the typed IND row, the two strains
                        // are written unscaled.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Ecm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterialConcreteIND.Fck") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epsc2") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epscu2") / 1.0).ToString("G", usCulture)
                    };
                        list.Add(row);
                    }
                    else if (countryCode == CountryCode.PT)
                    {
                        // PT rows read GFRP-prefixed keys and produce the same ECEN-style layout
                        // as AT. Strains are divided by 1e-4 and the stone diameter by 1e-3, so a
                        // stored 0.016 comes out as about 16.
                        var row = new List<string>() { Quotation(ele.Name), Quotation(ele.UniqueElementId.ToString("B")),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Ecm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Fck") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Fcm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Fctm") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Fctk_0_05") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Fctk_0_95") / 1e+6).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.NFactor") / 1.0).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epsc1") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epsc2") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epsc3") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epscu1") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epscu2") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.Epscu3") / 1e-4).ToString("G", usCulture),
                        ((double)ReadProperty(data.Data, "IMprlMatConcreteGFRP.StoneDiameter") / 1e-3).ToString("G", usCulture),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteGFRP.CementClass").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteGFRP.AggregateType").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteGFRP.DiagramType").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteGFRP.PlainConcreteDiagram").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteGFRP.SilicaFume").ToString()),
                        Quotation(ReadProperty(data.Data, "IMprlMatConcreteGFRP.CalculateDependentValues").ToString())
                    };
                        list.Add(row);
                    }
                }
            }

            // The list is returned without being written anywhere. Any non-empty table yields at
            // least the "Data" marker row, even when no element matched a branch.
            return list;
        }
    }
}
