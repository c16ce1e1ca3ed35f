/*
 * Builds the rows of a CSV export for prestressing steel strand materials, given headers of
 * elements held in a storage. The column layout is chosen once, from the first element. That
 * element can be a typed ECEN, ACI or SIA element, or a generic MprlElementData whose stored
 * country code picks the EuroNorm, ACI or Austria layout. The chosen layout adds three header
 * rows: column names, units and unit coefficients. A one-cell "Data" row comes next, then one row
 * per element, built by dividing each stored value by its column's coefficient and formatting it
 * with the separators from the application settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GALVENO;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.SteelStrands;
using SyneLin.MprlClient.Properties;

namespace SyneLin.MprlClient.Editor.Util
{
    public partial class ExporterCSV
    {
        /// <summary>
        /// Вернёт таблицу заполненную данными из исходной таблицы
        /// </summary>
        /// <param name="storage">хранилище</param>
        /// <param name="table">таблица</param>
        /// <returns>таблица</returns>
        private static System.Collections.Generic.IList<System.Collections.Generic.IList<string>> CreateMaterialTableData_Prestress(IStorage storage, System.Collections.Generic.IList<SyneLin.MprlModel.IMprlElementHeader> table)
        {
            // An empty table returns null rather than an empty list. The check also has to run
            // first, because table.First() below throws on an empty sequence.
            if (!table.Any())
            {
                return null;
            }

            // Rows are lists of cells. Header rows come first, then the single-cell "Data" row,
            // then one row per element that matched a known type, all in the order of the input
            // table.
            System.Collections.Generic.IList<System.Collections.Generic.IList<System.String>> ret = new System.Collections.Generic.List<System.Collections.Generic.IList<System.String>>();

            // Built from the user's settings so exported numbers follow the configured decimal
            // separator. The "G" format used below writes no group separators, so only
            // NumberDecimalSeparator changes the output.
            NumberFormatInfo numberFormat = new NumberFormatInfo { NumberDecimalSeparator = Settings.Default.DecimalSeparator, NumberGroupSeparator = Settings.Default.NumberGroupSeparator };

            // Only the first element decides which header rows are written. The columns line up
            // with the data rows only when every element in the table is of the same kind as this
            // one.
            var header = storage.GetElement(table.First());

            // This default only matters when the first element is not an MprlElementData. In that
            // case no stored code is read, and the typed-interface checks below choose the layout
            // instead.
            GALVENO.CountryCode countryCode = GALVENO.CountryCode.EuroNorm1992part1_2004;
            if (header is MprlElementData)
            {
                // The stored value is turned into text and parsed back into the enum. Enum.Parse
                // accepts either a member name or its numeric text, and throws when the text
                // matches neither.
                countryCode = 
                    (GALVENO.CountryCode)System.Enum.Parse(typeof(GALVENO.CountryCode), 
                     ReadProperty((header as MprlElementData).Data, "IMprlMaterial.CountryCode").ToString());
            }

            // This check stands alone; it is not part of the ACI/SIA else-if chain below. The
            // header rows it adds are followed by that chain's own check.
            if (header is IMprlSteelStrandsECEN || (header is MprlElementData && countryCode == GALVENO.CountryCode.EuroNorm1992part1_2004))
            {
                // Twenty-six columns. The first cell labels the row, and in data rows that column
                // holds the element name. CalculateDependentValues, Fm, Fp01, Agt, Fr and
                // RelaxationClass appear only in this layout.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"Header\"",
                    "\"ElementID\"",
                    "\"E\"",
                    "\"G\"",
                    "\"Poisson\"",
                    "\"UnitMass\"",
                    "\"SpecificHeat\"",
                    "\"ThermalExpansion\"",
                    "\"ThermalConductivity\"",
                    "\"Diameter\"",
                    "\"Area\"",
                    "\"CalculateDependentValues\"",
                    "\"Fm\"",
                    "\"Fp01\"",
                    "\"Agt\"",
                    "\"Fr\"",
                    "\"Fpk\"",
                    "\"Fp01k\"",
                    "\"Epsuk\"",
                    "\"Type\"",
                    "\"SurfaceCharacteristic\"",
                    "\"RelaxationClass\"",
                    "\"Production\"",
                    "\"DiagramType\"",
                    "\"RelaxationTableType\"",
                    "\"NumberOfWires\""
                });
                // Second cell is empty because ElementID has no unit. Every cell is the same
                // position as its column name above, so changing a column means editing all three
                // header rows and both data-row builders for this layout.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"Unit\"",
                    String.Empty,
                    "\"MPa\"",
                    "\"MPa\"",
                    "\"-\"",
                    "\"kg/m3\"",
                    "\"K\"",
                    "\"-\"",
                    "\"10e-6/K\"",
                    "\"mm\"",
                    "\"mm2\"",
                    "\"boolean\"",
                    "\"MPa\"",
                    "\"MPa\"",
                    "\"-\"",
                    "\"MPa\"",
                    "\"MPa\"",
                    "\"MPa\"",
                    "\"1e-4\"",
                    "\"enum\"",
                    "\"enum\"",
                    "\"enum\"",
                    "\"enum\"",
                    "\"enum\"",
                    "\"enum\"",
                    "\"-\""
                });
                // Each coefficient is the divisor applied to the stored value in the data rows, so
                // multiplying an exported cell by it recovers the stored value. For example, a
                // stored E of 195000000000 is written as 195000, under the MPa unit. Text and enum
                // columns leave the coefficient empty.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"UnitCoeff\"",
                    String.Empty,
                    Double(1000000),
                    Double(1000000),
                    "1",
                    "1",
                    "1",
                    "1",
                    Double(0.000001),
                    Double(0.001),
                    Double(0.000001),
                    String.Empty,
                    Double(1000000),
                    Double(1000000),
                    "1",
                    Double(1000000),
                    Double(1000000),
                    Double(1000000),
                    Double(0.0001),
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    String.Empty,
                    String.Empty
                });
            }

            // Starts an if/else chain with the SIA layout below; only one of these two layouts is
            // added. The layout has 20 columns, using Fpy, Fpu and Epspu in place of the EuroNorm
            // strength columns. It has no CalculateDependentValues or RelaxationClass column.
            if (header is IMprlSteelStrandsACI || (header is MprlElementData && countryCode == GALVENO.CountryCode.ACI))
            {
                // Cell order here must match the ACI data rows built in the loop, cell for cell.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"Header\"",
                    "\"ElementID\"", // hlavicka
                    "\"E\"", // material
                    "\"G\"", // material
                    "\"Poisson\"", // material
                    "\"UnitMass\"", // material
                    "\"SpecificHeat\"", // material
                    "\"ThermalExpansion\"", // material
                    "\"ThermalConductivity\"", // material
                    "\"Diameter\"", // vlastnosti
                    "\"Area\"", // vlastnosti
                    "\"Fpy\"", // zaklad
                    "\"Fpu\"", // zaklad
                    "\"Epspu\"", // zaklad
                    "\"Type\"", // zaklad
                    "\"SurfaceCharacteristic\"", // zaklad
                    "\"Production\"", // zaklad
                    "\"DiagramType\"", // zaklad
                    "\"RelaxationTableType\"", // zaklad
                    "\"NumberOfWires\"" // zaklad
                });
                // The Epspu unit "1e-4" matches the 0.0001 divisor applied to Epspu in the data
                // rows.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"Unit\"",
                    String.Empty,
                    "\"MPa\"", // E
                    "\"MPa\"", // G
                    "\"-\"", // poisson
                    "\"kg/m3\"", // unit mass
                    "\"K\"", // specific heat
                    "\"-\"", // ThermalExpansion
                    "\"10e-6/K\"", // ThermalConductivity
                    "\"mm\"", // Diameter
                    "\"mm2\"", // Area
                    "\"MPa\"", // Fpy
                    "\"MPa\"", // Fpu
                    "\"1e-4\"",  // Epspu
                    "\"enum\"", // Type
                    "\"enum\"", // SurfaceCharacteristic
                    "\"enum\"", // Production
                    "\"enum\"", // DiagramType
                    "\"enum\"", // RelaxationTableType
                    "\"-\"" // NumberOfWires
                });
                // As in the ECEN block, the fractional coefficients pass through Double so they
                // follow the configured number format.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"UnitCoeff\"",
                    String.Empty,
                    "1000000", // E
                    "1000000", // G
                    "1", // poisson
                    "1", // unit mass
                    "1", // specific heat
                    "1", // ThermalExpansion
                    Double(0.000001), // ThermalConductivity
                    Double(0.001), // Diameter
                    Double(0.000001), // Area
                    "1000000", // Fpy 
                    "1000000", // Fpu
                    Double(0.0001), // Epspu
                    String.Empty, // Type
                    String.Empty, // SurfaceCharacteristic
                    String.Empty, // Production
                    String.Empty, // DiagramType
                    String.Empty, // RelaxationTableType
                    String.Empty // NumberOfWires
                });
            }
            else if (header is IMprlSteelStrandsSIA || (header is MprlElementData && countryCode == GALVENO.CountryCode.Austria))
            {
                // The SIA layout has 19 columns. It is the same set as the ACI layout except that
                // it uses Fpk, Fp01k and Epsuk and has no Production column.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"Header\"", // hlavicka
                    "\"ElementID\"",
                    "\"E\"", // material
                    "\"G\"", // material
                    "\"Poisson\"", // material
                    "\"UnitMass\"", // material
                    "\"SpecificHeat\"", // material
                    "\"ThermalExpansion\"", // material
                    "\"ThermalConductivity\"", // material
                    "\"Diameter\"", // vlastnosti
                    "\"Area\"", // vlastnosti
                    "\"Fpk\"", // zaklad
                    "\"Fp01k\"", // zaklad
                    "\"Epsuk\"", // zaklad
                    "\"Type\"", // zaklad
                    "\"SurfaceCharacteristic\"", // zaklad
                    "\"DiagramType\"", // zaklad
                    "\"RelaxationTableType\"", // zaklad
                    "\"NumberOfWires\"" // zaklad
                });
                // Positions mirror the SIA names row above; the ElementID cell is left empty
                // again.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"Unit\"",
                    String.Empty,
                    "\"MPa\"", // E
                    "\"MPa\"", // G
                    "\"-\"", // poisson
                    "\"kg/m3\"", // unit mass
                    "\"K\"", // specific heat
                    "\"-\"", // ThermalExpansion
                    "\"10e-6/K\"", // ThermalConductivity
                    "\"mm\"", // Diameter
                    "\"mm2\"", // Area
                    "\"MPa\"", // Fpk 
                    "\"MPa\"", // Fp01k
                    "\"1e-4\"",  // Epsuk
                    "\"enum\"", // Type
                    "\"enum\"", // SurfaceCharacteristic
                    "\"enum\"", // DiagramType
                    "\"enum\"", // RelaxationTableType
                    "\"-\"" // NumberOfWires
                });
                // Strength coefficients pass through Double here as in the ECEN block. For
                // example, a stored Fpk of 1860000000 divided by 1000000 is exported as 1860.
                ret.Add(new System.Collections.Generic.List<System.String>() {
                    "\"UnitCoeff\"",
                    String.Empty,
                    Double(1000000), // E
                    Double(1000000), // G
                    "1", // poisson
                    "1", // unit mass
                    "1", // specific heat
                    "1", // ThermalExpansion
                    Double(0.000001), // ThermalConductivity
                    Double(0.001), // Diameter
                    Double(0.000001), // Area
                    Double(1000000), // Fpk 
                    Double(1000000), // Fp01k
                    Double(0.0001), // Epsuk
                    String.Empty, // Type
                    String.Empty, // SurfaceCharacteristic
                    String.Empty, // DiagramType
                    String.Empty, // RelaxationTableType
                    String.Empty // NumberOfWires
                });
            }

            // This one-cell marker separates header rows from element rows. It is added even when
            // the first element matched none of the layouts, in which case no header rows precede
            // it.
            ret.Add(new System.Collections.Generic.List<System.String>() {
                "\"Data\"" // data
            });

            // Each header is looked up in storage again, including the first one already fetched
            // above. The loop variable is named anchorage but holds a material element header.
            foreach (var anchorage in table)
            {
                // The runtime type of the stored element selects the row format. Elements of none
                // of the handled types produce no row and are skipped without an error.
                var materialElement = storage.GetElement(anchorage);
                // Like the header selection, this check stands alone and is followed by the
                // ACI/SIA/MprlElementData chain. An element matching this check and one of those
                // would produce two rows.
                if (materialElement is IMprlSteelStrandsECEN)
                {
                    // The same object is viewed through two interfaces. The material cast relies
                    // on ECEN elements also implementing IMprlMaterial; otherwise material would
                    // be null and the E cell would throw.
                    var material = materialElement as IMprlMaterial;
                    var prestress = materialElement as IMprlSteelStrandsECEN;
                    
                    // Cells follow the ECEN names row exactly. Each number is divided by its
                    // UnitCoeff, where the divisions by 1.0 keep the value unchanged, and is then
                    // formatted with "G" and the configured separators. Enum fields are written as
                    // their integer codes, not names, which matches the "enum" unit.
                    var data = new System.Collections.Generic.List<System.String>()
                    {
                        // hlavicka
                        Quotation(anchorage.Name), // nazev
                        Quotation(anchorage.UniqueElementId.ToString("B")), // uniqueID
                        // material
                        (material.E / 1000000).ToString("G", numberFormat), // E
                        (material.G / 1000000).ToString("G", numberFormat), // G
                        (material.Poisson / 1.0).ToString("G", numberFormat), // Poisson
                        (material.UnitMass / 1.0).ToString("G", numberFormat), // UnitMass
                        (material.SpecificHeat / 1.0).ToString("G", numberFormat), // SpecificHeat
                        (material.ThermalExpansion / 1.0).ToString("G", numberFormat), // ThermalExpansion
                        (material.ThermalConductivity / 0.000001).ToString("G", numberFormat), // ThermalConductivity
                        // vlastnosti
                        (prestress.Diameter / 0.001).ToString("G", numberFormat), // Diameter
                        (prestress.Area / 0.000001).ToString("G", numberFormat), // Area
                        // zaklad
                        Quotation(prestress.CalculateDependentValues.ToString()), // CalculateDependentValues
                        (prestress.Fm / 1000000).ToString("G", numberFormat), // Fm
                        (prestress.Fp01 / 1000000).ToString("G", numberFormat), // Fp01
                        (prestress.Agt / 1.0).ToString("G", numberFormat), // Agt
                        (prestress.Fr / 1000000).ToString("G", numberFormat), // Fr
                        (prestress.Fpk / 1000000).ToString("G", numberFormat), // Fpk
                        (prestress.Fp01k/ 1000000).ToString("G", numberFormat), // Fp01k
                        (prestress.Epsuk / 0.0001).ToString("G", numberFormat), // Epsuk
                        ((int)prestress.Type).ToString(), // Type
                        ((int)prestress.SurfaceCharacteristic).ToString(), // SurfaceCharacteristic
                        ((int)prestress.RelaxationClass).ToString(), // RelaxationClass
                        ((int)prestress.Production).ToString(), // Production
                        ((int)prestress.DiagramType).ToString(), // DiagramType
                        ((int)prestress.RelaxationTableType).ToString(), // RelaxationTableType
                        prestress.NumberOfWires.ToString() // NumberOfWires
                    };

                    // One row is added per matching element, in the same order as the input table.
                    ret.Add(data);
                }

                // Begins the chain of mutually exclusive branches for ACI, SIA and generic
                // elements.
                if (materialElement is IMprlSteelStrandsACI)
                {
                    var material = materialElement as IMprlMaterial;
                    var prestress = materialElement as IMprlSteelStrandsACI;

                    // The 20 cells here match the ACI header rows. Because the header comes from
                    // the first element, an ACI row under an ECEN header would fill the wrong
                    // columns.
                    var data = new System.Collections.Generic.List<System.String>()
                    {
                        // hlavicka
                        Quotation(anchorage.Name), // nazev
                        Quotation(anchorage.UniqueElementId.ToString("B")), // uniqueID
                        // material
                        (material.E / 1000000).ToString("G", numberFormat), // E
                        (material.G / 1000000).ToString("G", numberFormat), // G
                        (material.Poisson / 1.0).ToString("G", numberFormat), // Poisson
                        (material.UnitMass / 1.0).ToString("G", numberFormat), // UnitMass
                        (material.SpecificHeat / 1.0).ToString("G", numberFormat), // SpecificHeat
                        (material.ThermalExpansion / 1.0).ToString("G", numberFormat), // ThermalExpansion
                        (material.ThermalConductivity / 0.000001).ToString("G", numberFormat), // ThermalConductivity
                        // vlastnosti
                        (prestress.Diameter / 0.001).ToString("G", numberFormat), // Diameter
                        (prestress.Area / 0.000001).ToString("G", numberFormat), // Area
                        // zaklad
                        (prestress.Fpy / 1000000).ToString("G", numberFormat), // Fpy
                        (prestress.Fpu / 1000000).ToString("G", numberFormat), // Fpu
                        (prestress.Epspu/ 0.0001).ToString("G", numberFormat), // Epspu
                        ((int)prestress.Type).ToString(), // Type
                        ((int)prestress.SurfaceCharacteristic).ToString(), // SurfaceCharacteristic
                        ((int)prestress.Production).ToString(), // Production
                        ((int)prestress.DiagramType).ToString(), // DiagramType
                        ((int)prestress.RelaxationTableType).ToString(), // RelaxationTableType
                        prestress.NumberOfWires.ToString() // NumberOfWires
                    };

                    // A matching ACI element stops the chain, so an element cannot also be treated
                    // as SIA or generic data.
                    ret.Add(data);
                }
                else if (materialElement is IMprlSteelStrandsSIA)
                {
                    // As in the ECEN branch, the material view relies on SIA elements also
                    // implementing IMprlMaterial.
                    var material = materialElement as IMprlMaterial;
                    var prestress = materialElement as IMprlSteelStrandsSIA;

                    // The 19 cells here match the SIA header rows, with no Production cell.
                    var data = new System.Collections.Generic.List<System.String>()
                    {
                        // hlavicka
                        Quotation(anchorage.Name), // nazev
                        Quotation(anchorage.UniqueElementId.ToString("B")), // uniqueID
                        // material
                        (material.E / 1000000).ToString("G", numberFormat), // E
                        (material.G / 1000000).ToString("G", numberFormat), // G
                        (material.Poisson / 1.0).ToString("G", numberFormat), // Poisson
                        (material.UnitMass / 1.0).ToString("G", numberFormat), // UnitMass
                        (material.SpecificHeat / 1.0).ToString("G", numberFormat), // SpecificHeat
                        (material.ThermalExpansion / 1.0).ToString("G", numberFormat), // ThermalExpansion
                        (material.ThermalConductivity / 0.000001).ToString("G", numberFormat), // ThermalConductivity
                        // vlastnosti
                        (prestress.Diameter / 0.001).ToString("G", numberFormat), // Diameter
                        (prestress.Area / 0.000001).ToString("G", numberFormat), // Area
                        // zaklad
                        (prestress.Fpk / 1000000).ToString("G", numberFormat), // Fpk
                        (prestress.Fp01k/ 1000000).ToString("G", numberFormat), // Fp01k
                        (prestress.Epsuk/ 0.0001).ToString("G", numberFormat), // Epsuk
                        ((int)prestress.Type).ToString(), // Type
                        ((int)prestress.SurfaceCharacteristic).ToString(), // SurfaceCharacteristic
                        ((int)prestress.DiagramType).ToString(), // DiagramType
                        ((int)prestress.RelaxationTableType).ToString(), // RelaxationTableType
                        prestress.NumberOfWires.ToString() // NumberOfWires
                    };
                    // Added in table order, like the other branches.
                    ret.Add(data);
                }
                else if (materialElement is MprlElementData)
                {
                    // Generic elements carry their values in Data, read by "Interface.Property"
                    // string keys. A key must match the stored name exactly for ReadProperty to
                    // find it.
                    var elementData = materialElement as MprlElementData;                                        

                    // The variable last set during header selection is overwritten for each
                    // generic element. Each row's layout therefore follows that element's own
                    // stored code, not the first element's.
                    countryCode = 
                        (GALVENO.CountryCode)System.Enum.Parse(typeof(GALVENO.CountryCode), 
                        ReadProperty(elementData.Data, "IMprlMaterial.CountryCode").ToString());
                    // Only the EuroNorm, ACI and Austria codes produce a row. A generic element
                    // with any other country code is skipped.
                    if (countryCode == GALVENO.CountryCode.EuroNorm1992part1_2004)
                    {
                        // Reads the same fields as the typed ECEN row, in the same order, from
                        // IMprlMaterial and IMprlSteelStrandsECEN keys. The casts to double and
                        // int assume each stored value already has that type. Unlike the typed
                        // branch, NumberOfWires is cast to int before being written.
                        var data = new System.Collections.Generic.List<System.String>()
                        {
                            // hlavicka
                            Quotation(anchorage.Name), // nazev
                            Quotation(anchorage.UniqueElementId.ToString("B")), // uniqueID
                            // material
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.E") / 1000000).ToString("G", numberFormat), // E
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.G") / 1000000).ToString("G", numberFormat), // G
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), // Poisson
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), // UnitMass
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), // SpecificHeat
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), // ThermalExpansion
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.ThermalConductivity") / 0.000001).ToString("G", numberFormat), // ThermalConductivity
                            // vlastnosti
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Diameter") / 0.001).ToString("G", numberFormat), // Diameter
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Area") / 0.000001).ToString("G", numberFormat), // Area
                            // zaklad
                            Quotation(ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.CalculateDependentValues").ToString()), // CalculateDependentValues
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Fm") / 1000000).ToString("G", numberFormat), // Fm
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Fp01") / 1000000).ToString("G", numberFormat), // Fp01
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Agt") / 1.0).ToString("G", numberFormat), // Agt
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Fr") / 1000000).ToString("G", numberFormat), // Fr
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Fpk") / 1000000).ToString("G", numberFormat), // Fpk
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Fp01k")/ 1000000).ToString("G", numberFormat), // Fp01k
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Epsuk") / 0.0001).ToString("G", numberFormat), // Epsuk
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Type")).ToString(), // Type
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.SurfaceCharacteristic")).ToString(), // SurfaceCharacteristic
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.RelaxationClass")).ToString(), // RelaxationClass
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.Production")).ToString(), // Production
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.DiagramType")).ToString(), // DiagramType
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.RelaxationTableType")).ToString(), // RelaxationTableType
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsECEN.NumberOfWires")).ToString() // NumberOfWires
                        };

                        // Added only for the EuroNorm code, keeping the 26-cell ECEN width.
                        ret.Add(data);
                    }
                    else if (countryCode == GALVENO.CountryCode.ACI)
                    {
                        // Reads the IMprlSteelStrandsACI keys, producing the same 20 cells, in the
                        // same order, as the typed ACI branch.
                        var data = new System.Collections.Generic.List<System.String>()
                        {
                            // hlavicka
                            Quotation(anchorage.Name), // nazev
                            Quotation(anchorage.UniqueElementId.ToString("B")), // uniqueID
                            // material
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.E") / 1000000).ToString("G", numberFormat), // E
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.G") / 1000000).ToString("G", numberFormat), // G
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), // Poisson
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), // UnitMass
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), // SpecificHeat
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), // ThermalExpansion
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.ThermalConductivity") / 0.000001).ToString("G", numberFormat), // ThermalConductivity
                            // vlastnosti
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Diameter") / 0.001).ToString("G", numberFormat), // Diameter
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Area") / 0.000001).ToString("G", numberFormat), // Area
                            // zaklad
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Fpy") / 1000000).ToString("G", numberFormat), // Fpy
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Fpu") / 1000000).ToString("G", numberFormat), // Fpu
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Epspu") / 0.0001).ToString("G", numberFormat), // Epspu
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Type")).ToString(), // Type
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.SurfaceCharacteristic")).ToString(), // SurfaceCharacteristic
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.Production")).ToString(), // Production
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.DiagramType")).ToString(), // DiagramType
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.RelaxationTableType")).ToString(), // RelaxationTableType
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsACI.NumberOfWires")).ToString() // NumberOfWires
                        };

                        // Added only for the ACI code.
                        ret.Add(data);
                    }
                    else if (countryCode == GALVENO.CountryCode.Austria)
                    {
                        // The Austria code maps to the SIA layout, so IMprlSteelStrandsSIA keys
                        // are read here to give the same 19 cells as the typed SIA branch.
                        var data = new System.Collections.Generic.List<System.String>()
                        {
                            // hlavicka
                            Quotation(anchorage.Name), // nazev
                            Quotation(anchorage.UniqueElementId.ToString("B")), // uniqueID
                            // material
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.E") / 1000000).ToString("G", numberFormat), // E
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.G") / 1000000).ToString("G", numberFormat), // G
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), // Poisson
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), // UnitMass
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), // SpecificHeat
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), // ThermalExpansion
                            ((double)ReadProperty(elementData.Data, "IMprlMaterial.ThermalConductivity") / 0.000001).ToString("G", numberFormat), // ThermalConductivity
                            // vlastnosti
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.Diameter") / 0.001).ToString("G", numberFormat), // Diameter
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.Area") / 0.000001).ToString("G", numberFormat), // Area
                            // zaklad
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.Fpk") / 1000000).ToString("G", numberFormat), // Fpk
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.Fp01k")/ 1000000).ToString("G", numberFormat), // Fp01k
                            ((double)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.Epsuk") / 0.0001).ToString("G", numberFormat), // Epsuk
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.Type")).ToString(), // Type
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.SurfaceCharacteristic")).ToString(), // SurfaceCharacteristic
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.DiagramType")).ToString(), // DiagramType
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.RelaxationTableType")).ToString(), // RelaxationTableType
                            ((int)ReadProperty(elementData.Data, "IMprlSteelStrandsSIA.NumberOfWires")).ToString() // NumberOfWires
                        };
                        // Added only for the Austria code, completing the three generic layouts.
                        ret.Add(data);
                    }
                }
            }
            // Always non-null here. With no matching elements it holds only the header rows, if
            // any, and the "Data" marker.
            return ret;
        }
    }
}
