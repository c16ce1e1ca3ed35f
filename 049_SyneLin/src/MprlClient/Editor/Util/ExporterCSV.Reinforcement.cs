/*
 * Builds the string table that the CSV export writes for reinforcement materials: three header
 * rows (column names, unit labels, scale coefficients), a "Data" marker row, then one row per
 * material. The header block is chosen from the first header's element only, either by the
 * reinforcement interface it implements or, for a raw MprlElementData, by the country code stored
 * in its data. Each element is then resolved through the storage and written from its typed
 * properties or, for raw data, from ReadProperty lookups by "Interface.Property" keys. Each number
 * is divided by the factor shown in the UnitCoeff row for its column and formatted with separators
 * from the application settings. Each element gets the row layout of its own family, even when
 * that differs from the header chosen from the first element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Material;

namespace SyneLin.MprlClient.Editor.Util {

	public partial class ExporterCSV {

		//----------------------------------------------------material
		/// <summary>
		/// Returns a valid material table of string for the given materials headers.
		/// </summary>
		private static IList<IList<string>> CreateMaterialTableData_Reinforcement(IStorage storage, IList<IMprlElementHeader> table) {
			// An empty header list returns null, not an empty table, so callers must handle null.
			if (!table.Any()) {
				return null;
			}

			//--------------table

			IList<IList<string>> rows = new List<IList<string>>();

			// A fresh NumberFormatInfo starts from culture-independent defaults, so only the two
			// separators taken from settings differ from invariant formatting, whatever the
			// current culture is.
			System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo {
				NumberDecimalSeparator = Properties.Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Properties.Settings.Default.NumberGroupSeparator
			};

			//--------------header

			{
				// Only the first header decides the column layout, so the table assumes every
				// listed element belongs to the same reinforcement family.
				var element = storage.GetElement(table.First());
				// Typed elements keep the default value, which is not read on their path; it only
				// matters for MprlElementData.
				CountryCode countryCode = default(CountryCode);
				if (element is MprlElementData) {
					// Enum.Parse takes the property's string form and throws if it names no
					// CountryCode member; a null property value fails earlier, at ToString.
					countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), ReadProperty((element as MprlElementData).Data, "IMprlMaterial.CountryCode").ToString());
				}
				// Typed interfaces are tested before raw data. If neither matches any of the four
				// families, no header rows are added, but the "Data" marker still follows.
				if (element is IMprlMaterialReinforcementECEN || (element is MprlElementData && countryCode == CountryCode.EN)) {
					// Column names for the EN layout, 18 columns; data rows for this family must
					// keep exactly this order.
					rows.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Fyk\"", "\"CoeffFtkByFyk\"", "\"Epsuk\"", "\"Ftk\"", "\"Class\"", "\"Type\"", "\"Fabrication\"", "\"DiagramType\"", "\"BarSurface\"" });
					// Unit labels line up with the names above; ElementID has no unit, so its cell
					// is empty.
					rows.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"-\"", "\"1e-4\"", "\"MPa\"", "\"-\"", "\"-\"", "\"-\"", "\"-\"", "\"-\"" });
					// The coefficients are the divisors used on the data rows. For example, a
					// stored E of 210e9 is written as 210000 under coefficient 1e6 and unit MPa.
					// The text columns (Class to BarSurface) have empty coefficients.
					rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), "1", Double(1e-4), Double(1e6), "", "", "", "", "" });
				} else if (element is IMprlMaterialReinforcementSIA || (element is MprlElementData && countryCode == CountryCode.SI)) {
					// The SIA layout adds Epsud after Epsuk, giving 19 columns, and names the
					// yield column Fsk rather than Fyk.
					rows.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Fsk\"", "\"CoeffFtkByFsk\"", "\"Epsuk\"", "\"Epsud\"", "\"Ftk\"", "\"Class\"", "\"Type\"", "\"Fabrication\"", "\"DiagramType\"", "\"BarSurface\"" });
					// Both strain columns, Epsuk and Epsud, are labelled in units of 1e-4.
					rows.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"-\"", "\"1e-4\"", "\"1e-4\"", "\"MPa\"", "\"-\"", "\"-\"", "\"-\"", "\"-\"", "\"-\"" });
					// Epsud gets its own 1e-4 coefficient, so the coefficient row stays aligned
					// with the 19 names.
					rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), "1", Double(1e-4), Double(1e-4), Double(1e6), "", "", "", "", "" });
				} else if (element is IMprlMaterialReinforcementGFRP || (element is MprlElementData && countryCode == CountryCode.GFRP)) {
					// The GFRP layout has 12 columns and no text columns such as Class or Type.
					rows.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"ffk0\"", "\"ffk\"", "\"Epsu f,ULS\"" });
					rows.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"1e-4\"" });
					rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), Double(1e-4) });
				} else if (element is IMprlMaterialReinforcementACI || (element is MprlElementData && countryCode == CountryCode.ACI)) {
					// The ACI layout also has 12 columns, ending in Fy, Fu and Epssu.
					rows.Add(new List<string> { "\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Fy\"", "\"Fu\"", "\"Epssu\"" });
					rows.Add(new List<string> { "\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"1e-4\"" });
					rows.Add(new List<string> { "\"UnitCoeff\"", "", Double(1e6), Double(1e6), "1", "1", "1", "1", Double(1e-6), Double(1e6), Double(1e6), Double(1e-4) });
				}
				// This single-cell row separates the header block from the material rows.
				rows.Add(new List<string> { "\"Data\"" });
			}
			//--------------data

			foreach (var el in table) {
				//material

				IMprlElement element = storage.GetElement(el);
				// Checks run in the order ECEN, SIA, ACI, GFRP, then raw data. An element matching
				// none of them adds no row and is passed over without error.
				if (element is IMprlMaterialReinforcementECEN) {
					// The row reads the shared properties through IMprlMaterial, so it relies on
					// the element implementing that interface too; otherwise material is null and
					// the row throws.
					IMprlMaterial material = element as IMprlMaterial;
					IMprlMaterialReinforcementECEN reinforcementECEN = element as IMprlMaterialReinforcementECEN;

					// Cells follow the EN header order. Name and ID are quoted, and "B" writes the
					// Guid in braces. Every number is divided by its UnitCoeff (for example, Fyk
					// 500e6 becomes "500"), and "/ 1d" leaves unscaled values unchanged. The enum
					// values are written as their quoted names.
					List<string> rowECEN = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), (material.E / 1E6).ToString("G", numberFormat), (material.G / 1E6).ToString("G", numberFormat), (material.Poisson / 1d).ToString("G", numberFormat), (material.UnitMass / 1d).ToString("G", numberFormat), (material.SpecificHeat / 1d).ToString("G", numberFormat), (material.ThermalExpansion / 1d).ToString("G", numberFormat), (material.ThermalConductivity / 1E-6).ToString("G", numberFormat),
							(reinforcementECEN.Fyk / 1E6).ToString("G", numberFormat), (reinforcementECEN.CoeffFtkByFyk / 1d).ToString("G", numberFormat), (reinforcementECEN.Epsuk / 1E-4).ToString("G", numberFormat), (reinforcementECEN.Ftk / 1E6).ToString("G", numberFormat),
					Quotation(reinforcementECEN.Class.ToString()), Quotation(reinforcementECEN.Type.ToString()), Quotation(reinforcementECEN.Fabrication.ToString()), Quotation(reinforcementECEN.DiagramType.ToString()), Quotation(reinforcementECEN.BarSurface.ToString()) };
					// The row is added even if the header was built for another family, so its
					// width may not match the header.
					rows.Add(rowECEN);
				} else if (element is IMprlMaterialReinforcementSIA) {
					// The same shared IMprlMaterial columns are read as in the EN branch.
					IMprlMaterial material = element as IMprlMaterial;
					IMprlMaterialReinforcementSIA reinforcementSIA = element as IMprlMaterialReinforcementSIA;

					// Epsud sits between Epsuk and Ftk, matching the 19-column SIA header.
					List<string> rowSIA = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), (material.E / 1E6).ToString("G", numberFormat), (material.G / 1E6).ToString("G", numberFormat), (material.Poisson / 1d).ToString("G", numberFormat), (material.UnitMass / 1d).ToString("G", numberFormat), (material.SpecificHeat / 1d).ToString("G", numberFormat), (material.ThermalExpansion / 1d).ToString("G", numberFormat), (material.ThermalConductivity / 1E-6).ToString("G", numberFormat),
							(reinforcementSIA.Fsk / 1E6).ToString("G", numberFormat), (reinforcementSIA.CoeffFtkByFsk / 1d).ToString("G", numberFormat), (reinforcementSIA.Epsuk / 1E-4).ToString("G", numberFormat),(reinforcementSIA.Epsud / 1E-4).ToString("G", numberFormat), (reinforcementSIA.Ftk / 1E6).ToString("G", numberFormat),
					Quotation(reinforcementSIA.Class.ToString()), Quotation(reinforcementSIA.Type.ToString()), Quotation(reinforcementSIA.Fabrication.ToString()), Quotation(reinforcementSIA.DiagramType.ToString()), Quotation(reinforcementSIA.BarSurface.ToString()) };
					// The SIA row is added in table order.
					rows.Add(rowSIA);
				} else if (element is IMprlMaterialReinforcementACI) {
					// Shared material columns again come through IMprlMaterial.
					IMprlMaterial material = element as IMprlMaterial;
					IMprlMaterialReinforcementACI reinforcementACI = element as IMprlMaterialReinforcementACI;

					// The ACI row has no text columns: it ends after Epssu, scaled by 1e-4.
					List<string> rowACI = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), (material.E / 1E6).ToString("G", numberFormat), (material.G / 1E6).ToString("G", numberFormat), (material.Poisson / 1d).ToString("G", numberFormat), (material.UnitMass / 1d).ToString("G", numberFormat), (material.SpecificHeat / 1d).ToString("G", numberFormat), (material.ThermalExpansion / 1d).ToString("G", numberFormat), (material.ThermalConductivity / 1E-6).ToString("G", numberFormat),
							(reinforcementACI.Fy / 1E6).ToString("G", numberFormat), (reinforcementACI.Fu / 1E6).ToString("G", numberFormat), (reinforcementACI.Epssu / 1E-4).ToString("G", numberFormat)
							};
					// The ACI row is added in table order.
					rows.Add(rowACI);
				} else if (element is IMprlMaterialReinforcementGFRP) {
					// GFRP reads the same nine leading columns.
					IMprlMaterial material = element as IMprlMaterial;
					IMprlMaterialReinforcementGFRP reinforcementGFRP = element as IMprlMaterialReinforcementGFRP;

					// Ffk0 and Ffk are scaled like stresses (1e6) and EpsufULS like a strain
					// (1e-4), matching the GFRP coefficient row.
					List<string> rowGFRP = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), (material.E / 1E6).ToString("G", numberFormat), (material.G / 1E6).ToString("G", numberFormat), (material.Poisson / 1d).ToString("G", numberFormat), (material.UnitMass / 1d).ToString("G", numberFormat), (material.SpecificHeat / 1d).ToString("G", numberFormat), (material.ThermalExpansion / 1d).ToString("G", numberFormat), (material.ThermalConductivity / 1E-6).ToString("G", numberFormat),
							(reinforcementGFRP.Ffk0 / 1E6).ToString("G", numberFormat), (reinforcementGFRP.Ffk / 1E6).ToString("G", numberFormat), (reinforcementGFRP.EpsufULS / 1E-4).ToString("G", numberFormat)
							};
					// The GFRP row is added in table order.
					rows.Add(rowGFRP);
				} else if (element is MprlElementData) {
					// Raw elements hold their values in Data and are read by string keys rather
					// than typed properties.
					MprlElementData dataEl = element as MprlElementData;
					// The country code is parsed again for each raw element, with the same failure
					// cases as in the header block; it picks the row layout for this element
					// alone.
					CountryCode countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), ReadProperty(dataEl.Data, "IMprlMaterial.CountryCode").ToString());

					// Keys combine the interface name and the property name. The (double) casts
					// expect each numeric entry to be stored as a double, and the scaling matches
					// the typed EN branch so both paths give identical rows.
					if (countryCode == CountryCode.EN) {
						List<string> rowECEN = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.E") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.G") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.Poisson") / 1d).ToString("G", numberFormat),
							((double)ReadProperty(dataEl.Data, "IMprlMaterial.UnitMass") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.SpecificHeat") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalExpansion") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalConductivity") / 1E-6).ToString("G", numberFormat),

							((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.Fyk") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.CoeffFtkByFyk") / 1d).ToString("G", numberFormat),((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.Epsuk") / 1E-4).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.Ftk") / 1E6).ToString("G", numberFormat),
							Quotation(ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.Class").ToString()),
							Quotation(ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.Type").ToString()),
							Quotation(ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.Fabrication").ToString()),
							Quotation( ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.DiagramType").ToString()),
							Quotation( ReadProperty(dataEl.Data, "IMprlMaterialReinforcementECEN.BarSurface").ToString())
							};
						// The raw EN row is added with the same 18-column layout as a typed ECEN
						// element.
						rows.Add(rowECEN);
					} else if (countryCode == CountryCode.SI) {
						// Same SIA scaling and column order as the typed branch, including Epsud
						// between Epsuk and Ftk.
						List<string> rowSIA = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.E") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.G") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.Poisson") / 1d).ToString("G", numberFormat),
							((double)ReadProperty(dataEl.Data, "IMprlMaterial.UnitMass") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.SpecificHeat") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalExpansion") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalConductivity") / 1E-6).ToString("G", numberFormat),

							((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Fsk") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.CoeffFtkByFsk") / 1d).ToString("G", numberFormat),((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Epsuk") / 1E-4).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Epsud") / 1E-4).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Ftk") / 1E6).ToString("G", numberFormat),
							Quotation(ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Class").ToString()),
							Quotation(ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Type").ToString()),
							Quotation(ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.Fabrication").ToString()),
							Quotation( ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.DiagramType").ToString()),
							Quotation( ReadProperty(dataEl.Data, "IMprlMaterialReinforcementSIA.BarSurface").ToString())
							};
						// The raw SIA row is added in table order.
						rows.Add(rowSIA);
					} else if (countryCode == CountryCode.ACI) {
						// Fy and Fu are divided by 1e6 and Epssu by 1e-4, matching the ACI header
						// coefficients.
						List<string> rowACI = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.E") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.G") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.Poisson") / 1d).ToString("G", numberFormat),
							((double)ReadProperty(dataEl.Data, "IMprlMaterial.UnitMass") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.SpecificHeat") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalExpansion") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalConductivity") / 1E-6).ToString("G", numberFormat),

							((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementACI.Fy") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementACI.Fu") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementACI.Epssu") / 1E-4).ToString("G", numberFormat)
							};
						// The raw ACI row is added in table order.
						rows.Add(rowACI);
					} else if (countryCode == CountryCode.GFRP) {
						// GFRP keys use the IMprlMaterialReinforcementGFRP prefix for the three
						// strength and strain columns.
						List<string> rowGFRP = new List<string> { Quotation(el.Name), Quotation(el.UniqueElementId.ToString("B")), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.E") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.G") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.Poisson") / 1d).ToString("G", numberFormat),
							((double)ReadProperty(dataEl.Data, "IMprlMaterial.UnitMass") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.SpecificHeat") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalExpansion") / 1d).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterial.ThermalConductivity") / 1E-6).ToString("G", numberFormat),

							((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementGFRP.Ffk0") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementGFRP.Ffk") / 1E6).ToString("G", numberFormat), ((double)ReadProperty(dataEl.Data, "IMprlMaterialReinforcementGFRP.EpsufULS") / 1E-4).ToString("G", numberFormat)
							};
						// The raw GFRP row is added in table order.
						rows.Add(rowGFRP);
					}
				}
			}
			// The result holds the header rows (if any family matched), the "Data" marker and one
			// row for each element that matched a family, in table order.
			return rows;
		}
	}
}
