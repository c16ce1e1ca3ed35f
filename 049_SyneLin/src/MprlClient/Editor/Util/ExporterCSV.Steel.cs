/*
 * Builds the cell rows of a CSV table for a list of steel materials. The rows are three heading
 * rows (column names, units and unit coefficients), then one "Data" marker row, then one row per
 * material. The column layout is chosen once, from the first element only: by its steel interface,
 * or, for a raw MprlElementData, by the CountryCode stored in its data. Each element then chooses
 * its own row builder. Typed materials are read through their interfaces, and raw records through
 * ReadProperty with string keys whose prefix follows the first element's code. Stored values are
 * divided by the factor listed in the UnitCoeff row and printed with "G" and the separators from
 * Settings.
 */
using CI.CrossSection.Property;
using CI.Scene;
using CI.Scene.Markers;
using SyneLin.IO;
using SyneLin.Management;
using SyneLin.MprlClient.Management;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Element1D;
using SyneLin.MprlModel.Geometry;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AS;
using SyneLin.MprlModel.Material.IS;
using SyneLin.MprlModel.Properties;
using SyneLin.MprlModel.Util;
using SyneLin.MprlService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace SyneLin.MprlClient.Editor.Util {
  public partial class ExporterCSV {
    /// <summary>
    /// Returns a list of rows, each a list of cell strings that are already quoted where quoting is
    /// wanted. The storage turns each header into its element. The result is null, not an empty
    /// list, when the table has no entries, so callers must check for null.
    /// </summary>
    private static IList<IList<string>> CreateMaterialTableData_Steel(IStorage storage, IList<IMprlElementHeader> table) {
      // A null table makes Any throw ArgumentNullException. An empty table stops here, before
      // First is called below.
      if (!table.Any()) {
        return null;
      }

      IList<IList<string>> tableData = new List<IList<string>>();
      // The "G" format never inserts group separators, so only the decimal separator shows in the
      // output. For example, with a comma as decimal separator, 0.3 prints as "0,3".
      NumberFormatInfo numberFormat = new NumberFormatInfo { NumberDecimalSeparator = Settings.Default.DecimalSeparator, NumberGroupSeparator = Settings.Default.NumberGroupSeparator };
      // EC stays the code whenever the first element is a typed material. EC is not among the
      // codes tested below, so raw rows are only written when the first element is itself raw and
      // carries one of the listed codes.
      GALVENO.CountryCode countryCode = GALVENO.CountryCode.EC;
      // The first element alone decides the heading layout and the code used for all raw rows. It
      // is fetched again inside the loop below.
      IMprlElement element = storage.GetElement(table.First());
      if (element is MprlElementData) {
        // Enum.Parse is case-sensitive and throws ArgumentException when the stored text names no
        // CountryCode member. A null property value would throw on ToString before parsing.
        countryCode = ((GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), ReadProperty(((MprlElementData)element).Data, "IMprlMaterial.CountryCode").ToString()));
      }

      // Each branch tests the interface first and the raw code second. If the first element
      // matches no branch, for example a raw record coded EC, no heading rows are added and the
      // table starts with the "Data" marker.
      if (element is IMprlMaterialSteelSIA || (element is MprlElementData && countryCode == GALVENO.CountryCode.SIA)) {
        // Heading cells carry literal quote characters, while the UnitCoeff cells do not. The
        // ElementID column is left empty in the Unit and UnitCoeff rows because the id has no unit
        // or scale. SIA has 13 columns, with fu40 and fy40 beside fu and fy.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"fu\"", "\"fu40\"", "\"fy\"", "\"fy40\"" });
        // The first Unit cell labels the row. Each later cell names the unit that the matching
        // data cell is written in.
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"" });
        // Each coefficient equals the divisor the data rows apply, so multiplying an exported
        // value by it gives back the stored value. For example, a stored E of 2.1e11 is written as
        // 210000, and 210000 × 1e6 returns 2.1e11. Columns with factor "1" are written unscaled.
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), Double(1e6), Double(1e6) });
      } else if (element is IMprlMaterialSteelECEN || (element is MprlElementData && countryCode == GALVENO.CountryCode.ECEN)) {
        // The ECEN layout has 15 columns: the SIA set plus GammaOVfy and GammaOVfu, both
        // dimensionless with coefficient 1.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"fu\"", "\"fu40\"", "\"fy\"", "\"fy40\"", "\"GammaOVfy\"", "\"GammaOVfu\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), Double(1e6), Double(1e6), "1", "1" });
      } else if (element is IMprlMaterialSteelASTM || (element is MprlElementData && countryCode == GALVENO.CountryCode.ASTM)) {
        // The ASTM layout has no fu40 or fy40 columns. Ry and Rt follow fy as dimensionless
        // factors.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"fu\"", "\"fy\"", "\"Ry\"", "\"Rt\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), "1", "1" });
      } else if (element is IMprlMaterialSteelCAN || (element is MprlElementData && countryCode == GALVENO.CountryCode.CAN)) {
        // CAN uses exactly the ASTM column set. It is still tested on its own, because the type
        // and the code differ.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"fu\"", "\"fy\"", "\"Ry\"", "\"Rt\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), "1", "1" });
      } else if (element is IMprlMaterialSteelAUS || (element is MprlElementData && countryCode == GALVENO.CountryCode.AUS)) {
        // The AUS layout puts the factors PhiOMFy and PhiOMFu after fu and fy, then the
        // MaterialStrengthList column.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"fu\"", "\"fy\"", "\"PhiOMFy\"", "\"PhiOMFu\"", "\"MaterialStrengthList\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), "1", "1" });
      } else if (element is IMprlMaterialSteelRUS || (element is MprlElementData && countryCode == GALVENO.CountryCode.RUS)) {
        // For RUS, Run and Ryn take the strength slots in MPa, followed by GammaM. The list column
        // has unit "json" and an empty coefficient because its cell is text and is not scaled.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Run\"", "\"Ryn\"", "\"GammaM\"", "\"MaterialStrengthList\"", "\"GammaOVfy\"", "\"GammaOVfu\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"json\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), "1", "", "1" , "1"});
      } else if (element is IMprlMaterialSteelIND || (element is MprlElementData && countryCode == GALVENO.CountryCode.IND)) {
        // The IND layout places the json list between fy and the two GammaOV factors, with an
        // empty coefficient for the list.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"fu\"", "\"fy\"", "\"MaterialStrengthList\"", "\"GammaOVfy\"", "\"GammaOVfu\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"json\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), "", "1", "1" });
      } else if (element is IMprlMaterialSteelHKG || (element is MprlElementData && countryCode == GALVENO.CountryCode.HKG)) {
        // HKG follows the IND order, but its strength columns are named Us and Ys.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Us\"", "\"Ys\"", "\"MaterialStrengthList\"", "\"GammaOVfy\"", "\"GammaOVfu\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"json\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), "", "1", "1" });
      } else if (element is IMprlMaterialSteelCHN || (element is MprlElementData && countryCode == GALVENO.CountryCode.CHN)) {
        // CHN has three strength columns in MPa (f, fu, fy), then the two PhiOM factors, with the
        // list last.
        tableData.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"f\"", "\"fu\"", "\"fy\"", "\"PhiOMFy\"", "\"PhiOMFu\"", "\"MaterialStrengthList\"" });
        tableData.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"MPa\"", "\"-\"", "\"-\"" });
        tableData.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), Double(1e6), "1", "1" });
      }

      // The single-cell marker separates the heading block from the material rows. It is added
      // even when no heading rows were written.
      tableData.Add(new List<string> { "\"Data\"" });
      // Rows are written in the order of the input list, and each element yields at most one row.
      foreach (IMprlElementHeader elementHeader in table) {
        // Each header is resolved again, the first one included, so the first element also gets
        // its data row here.
        IMprlElement elementData = storage.GetElement(elementHeader);
        // The first branch that matches wins, so its order decides things for an object that
        // implements several steel interfaces. Note that ECEN is tested before SIA here, while the
        // heading block tests SIA first. Elements matching no branch are skipped without a row.
        if (elementData is IMprlMaterialSteelECEN) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelECEN mat = elementData as IMprlMaterialSteelECEN;
          // Every typed row starts with the quoted name and id, then the same nine IMprlMaterial
          // values, then the code-specific values. Division by 1.0 leaves a value unchanged.
          // Division by 1e-6 scales up, so a conductivity of 1.2e-5 prints as about 12. This row
          // ends with the quoted MaterialStrengthList after GammaOVfu.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat) , (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat), (mat.fu40 / 1e6).ToString("G", numberFormat), (mat.fy / 1e6).ToString("G", numberFormat), (mat.fy40 / 1e6).ToString("G", numberFormat), (mat.GammaOVfy / 1.0).ToString("G", numberFormat), (mat.GammaOVfu / 1.0).ToString("G", numberFormat), Quotation(mat.MaterialStrengthList) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelSIA) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelSIA mat = elementData as IMprlMaterialSteelSIA;
          // The SIA row writes fu, fu40, fy and fy40, each divided by 1e6 to give MPa. It has no
          // factors and no list cell.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat), (mat.fu40 / 1e6).ToString("G", numberFormat), (mat.fy / 1e6).ToString("G", numberFormat), (mat.fy40 / 1e6).ToString("G", numberFormat)};
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelASTM) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelASTM mat = elementData as IMprlMaterialSteelASTM;
          // For ASTM, fu and fy are converted to MPa, while Ry and Rt are written as stored.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat), (mat.fy / 1e6).ToString("G", numberFormat), (mat.Ry / 1.0).ToString("G", numberFormat), (mat.Rt / 1.0).ToString("G", numberFormat) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelCAN) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelCAN mat = elementData as IMprlMaterialSteelCAN;
          // The CAN row is built cell for cell like the ASTM row, but it reads through the CAN
          // interface.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat), (mat.fy / 1e6).ToString("G", numberFormat), (mat.Ry / 1.0).ToString("G", numberFormat), (mat.Rt / 1.0).ToString("G", numberFormat) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelAUS) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelAUS mat = elementData as IMprlMaterialSteelAUS;
          // For AUS, the PhiOM factors are written unscaled and the material strength list is
          // appended last through Quotation.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat), (mat.fy / 1e6).ToString("G", numberFormat), (mat.PhiOMFy / 1.0).ToString("G", numberFormat), (mat.PhiOMFu / 1.0).ToString("G", numberFormat), Quotation(mat.MaterialStrengthList) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelRUS) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelRUS mat = elementData as IMprlMaterialSteelRUS;
          // GammaM is printed with no division at all, which gives the same text as dividing by
          // 1.0. The list sits between GammaM and the GammaOV factors, as in the RUS heading.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.Run / 1e6).ToString("G", numberFormat), (mat.Ryn / 1e6).ToString("G", numberFormat), (mat.GammaM).ToString("G", numberFormat), Quotation(mat.MaterialStrengthList), (mat.GammaOVfy / 1.0).ToString("G", numberFormat), (mat.GammaOVfu / 1.0).ToString("G", numberFormat) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelIND) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelIND mat = elementData as IMprlMaterialSteelIND;
          // The IND row order is fu, fy, quoted list, GammaOVfy, GammaOVfu. This matches the IND
          // heading.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat), (mat.fy / 1e6).ToString("G", numberFormat), Quotation(mat.MaterialStrengthList), (mat.GammaOVfy / 1.0).ToString("G", numberFormat), (mat.GammaOVfu / 1.0).ToString("G", numberFormat) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelHKG) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelHKG mat = elementData as IMprlMaterialSteelHKG;
          // HKG reads Us and Ys and divides them by 1e6 like the other strength values. The quoted
          // list comes before the factors.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.Us / 1e6).ToString("G", numberFormat), (mat.Ys / 1e6).ToString("G", numberFormat), Quotation(mat.MaterialStrengthList), (mat.GammaOVfy / 1.0).ToString("G", numberFormat), (mat.GammaOVfu / 1.0).ToString("G", numberFormat) };
          tableData.Add(data);
        } else if (elementData is IMprlMaterialSteelCHN) {
          IMprlMaterial baseMat = elementData as IMprlMaterial;
          IMprlMaterialSteelCHN mat = elementData as IMprlMaterialSteelCHN;
          // The CHN row writes f, fu and fy in MPa, then the unscaled PhiOM factors, and ends with
          // the quoted list.
          List<string> data = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), (baseMat.E / 1e6).ToString("G", numberFormat), (baseMat.G / 1e6).ToString("G", numberFormat), (baseMat.Poisson / 1.0).ToString("G", numberFormat), (baseMat.UnitMass / 1.0).ToString("G", numberFormat), (baseMat.SpecificHeat / 1.0).ToString("G", numberFormat), (baseMat.ThermalExpansion / 1.0).ToString("G", numberFormat), (baseMat.ThermalConductivity / 1e-6).ToString("G", numberFormat), (mat.f / 1e6).ToString("G", numberFormat), (mat.fu / 1e6).ToString("G", numberFormat),(mat.fy / 1e6).ToString("G", numberFormat), (mat.PhiOMFy / 1.0).ToString("G", numberFormat), (mat.PhiOMFu / 1.0).ToString("G", numberFormat), Quotation(mat.MaterialStrengthList) };
          tableData.Add(data);
        } else if (elementData is MprlElementData) {
          // Raw records hold their values under keys of the form "Interface.Property". The
          // (double) cast unboxes the stored object, so it throws InvalidCastException unless that
          // object is exactly a boxed double; a boxed int or float also fails.
          MprlElementData data = elementData as MprlElementData;
          // countryCode comes from the first element, not from this record. Every raw record is
          // read with the first element's key prefix, and a code outside these branches writes no
          // row.
          if (countryCode == GALVENO.CountryCode.ECEN) {
            // The raw ECEN row has the 15 cells of the ECEN heading, ending at GammaOVfu, with no
            // list cell.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelECEN.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelECEN.fu40") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelECEN.fy") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelECEN.fy40") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelECEN.GammaOVfy") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelECEN.GammaOVfu") / 1.0).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.SIA) {
            // The raw SIA row reads fu, fu40, fy and fy40 under the SIA prefix and scales them to
            // MPa like the typed SIA row.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelSIA.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelSIA.fu40") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelSIA.fy") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelSIA.fy40") / 1e6).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.ASTM) {
            // Column 12 is read from the stored Ry, as the ASTM heading names it and the typed ASTM
            // row reads it. The CAN row below reads Ry in the same way.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelASTM.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelASTM.fy") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelASTM.Ry") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelASTM.Rt") / 1.0).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.CAN) {
            // The raw CAN row mirrors the raw ASTM row, with keys under the IMprlMaterialSteelCAN
            // prefix.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCAN.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCAN.fy") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCAN.Ry") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCAN.Rt") / 1.0).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.AUS) {
            // The list is read with a string cast, which lets a null value pass and become a null
            // cell. The cell is written as read, without the Quotation call that the typed AUS row
            // applies.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelAUS.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelAUS.fy") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelAUS.PhiOMFy") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelAUS.PhiOMFu") / 1.0).ToString("G", numberFormat), (string)ReadProperty(data.Data, "IMprlMaterialSteelAUS.MaterialStrengthList") };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.RUS) {
            // The raw RUS row divides GammaM by 1.0, which prints the same as the typed row. The
            // list is again written as read, without Quotation.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelRUS.Run") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelRUS.Ryn") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelRUS.GammaM") / 1.0).ToString("G", numberFormat), (string)ReadProperty(data.Data, "IMprlMaterialSteelRUS.MaterialStrengthList"), ((double)ReadProperty(data.Data, "IMprlMaterialSteelRUS.GammaOVfy") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelRUS.GammaOVfu") / 1.0).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.IND) {
            // IND raw data is read in the order of the 14-column IND heading: fu, fy, the json list,
            // GammaOVfy and GammaOVfu, as the typed IND row writes them.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelIND.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelIND.fy") / 1e6).ToString("G", numberFormat), (string)ReadProperty(data.Data, "IMprlMaterialSteelIND.MaterialStrengthList"), ((double)ReadProperty(data.Data, "IMprlMaterialSteelIND.GammaOVfy") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelIND.GammaOVfu") / 1.0).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.HKG) {
            // The raw HKG row reads Us and Ys under the HKG prefix and keeps the IND-style order
            // of list, then factors.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelHKG.Us") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelHKG.Ys") / 1e6).ToString("G", numberFormat), (string)ReadProperty(data.Data, "IMprlMaterialSteelHKG.MaterialStrengthList"), ((double)ReadProperty(data.Data, "IMprlMaterialSteelHKG.GammaOVfy") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelHKG.GammaOVfu") / 1.0).ToString("G", numberFormat) };
            tableData.Add(mat);
          } else if (countryCode == GALVENO.CountryCode.CHN){
            // The raw CHN row follows the CHN heading order: f, fu and fy in MPa, the two factors
            // unscaled, then the list as read.
            List<string> mat = new List<string> { Quotation(elementHeader.Name), Quotation(elementHeader.UniqueElementId.ToString("B")), ((double)ReadProperty(data.Data, "IMprlMaterial.E") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.G") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.Poisson") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.UnitMass") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.SpecificHeat") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalExpansion") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterial.ThermalConductivity") / 1e-6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCHN.f") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCHN.fu") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCHN.fy") / 1e6).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCHN.PhiOMFy") / 1.0).ToString("G", numberFormat), ((double)ReadProperty(data.Data, "IMprlMaterialSteelCHN.PhiOMFu") / 1.0).ToString("G", numberFormat), (string)ReadProperty(data.Data, "IMprlMaterialSteelCHN.MaterialStrengthList") };
            tableData.Add(mat);
          }
        }
      }

      // Returns the heading block, marker and data rows in the order they were added. Elements
      // that matched no branch leave nothing in the result.
      return tableData;
    }
  }
}
