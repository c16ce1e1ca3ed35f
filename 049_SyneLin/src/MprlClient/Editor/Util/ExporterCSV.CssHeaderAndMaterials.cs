/*
 * Builds CSV export tables made of a "Header" row of quoted column names, a "Unit" row, a
 * "UnitCoeff" row and a one-cell "Data" marker row, after which value rows follow. For cross
 * sections, only those four leading rows are written. Several section types also get sixteen
 * characteristic columns from three helpers whose order has to match AppendCharacteristics_Value.
 * Material export is dispatched by material type. The bolt grade path reads values either through
 * typed interfaces or from a generic property bag, and divides each value by the coefficient its
 * UnitCoeff cell lists.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GALVENO;
using SyneLin.MprlClient.Editor.DataManagers;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections.Characteristics;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.Geometry;
using SyneLin.MprlModel.Material;

namespace SyneLin.MprlClient.Editor.Util
{
	public partial class ExporterCSV
	{
		/// <summary>
		/// Appends exactly four rows to the caller's table. Each Unit and UnitCoeff row has the
		/// same number of cells as its Header row, so cell i of every row describes the same
		/// column. A reader turns a shown millimetre value into metres by multiplying it by its
		/// coefficient, for example 300 times 0.001 gives 0.3.
		/// </summary>
		public static void WriteCssTableHeader(CssType cssType, IList<IList<string>> table)
		{
			// A cssType with no case here leaves the table untouched, with not even a Data marker.
			switch (cssType)
			{
				// CI_HEA and CI_IPE build the same columns. Each one extends its three rows with
				// the characteristic helpers before adding them, so the appended cells line up by
				// position.
				case CssType.CI_HEA:
				{
					var header = new List<string> {"\"Header\"", "\"ElementID\"", "\"B\"", "\"D\"", "\"t\"", "\"r1\"", "\"Fabrication\""};
					var unit = new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", ""};
					var unitCoeff = new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001), ""};
					AppendCharacteristics_Header(header);
					AppendCharacteristics_Unit(unit);
					AppendCharacteristics_UnitCoeff(unitCoeff);
					table.Add(header);
					table.Add(unit);
					table.Add(unitCoeff);
					// The Data marker is added last so that value rows added later by a caller
					// come after it.
					table.Add(new List<string> {"\"Data\""});
					return;
				}
				case CssType.CI_IPE:
				{
					var header = new List<string> {"\"Header\"", "\"ElementID\"", "\"B\"", "\"D\"", "\"t\"", "\"r1\"", "\"Fabrication\""};
					var unit = new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", ""};
					var unitCoeff = new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001), ""};
					AppendCharacteristics_Header(header);
					AppendCharacteristics_Unit(unit);
					AppendCharacteristics_UnitCoeff(unitCoeff);
					table.Add(header);
					table.Add(unit);
					table.Add(unitCoeff);
					table.Add(new List<string> {"\"Data\""});
					return;
				}
				// The W, rectangle, circle and I-girder layouts carry only dimensions and no
				// characteristic columns.
				case CssType.CI_W:
					table.Add(new List<string> {"\"Header\"", "\"ElementID\"", "\"D\"", "\"t\"", "\"Fabrication\""});
					table.Add(new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\"", ""});
					table.Add(new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001), ""});
					table.Add(new List<string> {"\"Data\""});
					return;
				case CssType.CI_Rectangle:
					table.Add(new List<string> {"\"Header\"", "\"ElementID\"", "\"B\"", "\"D\""});
					table.Add(new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\""});
					table.Add(new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001)});
					table.Add(new List<string> {"\"Data\""});
					return;
				case CssType.CI_Circle:
					table.Add(new List<string> {"\"Header\"", "\"ElementID\"", "\"D\""});
					table.Add(new List<string> {"\"Unit\"", "", "\"mm\""});
					table.Add(new List<string> {"\"UnitCoeff\"", "", Double(0.001)});
					table.Add(new List<string> {"\"Data\""});
					return;
				case CssType.CI_IGirder:
					table.Add(new List<string> {"\"Header\"", "\"ElementID\"", "\"B\"", "\"D\"", "\"t\"", "\"rw\"", "\"rf\""});
					table.Add(new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\""});
					table.Add(new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001)});
					table.Add(new List<string> {"\"Data\""});
					return;
				// taperF is the only non-millimetre dimension here: it is an angle in radians with
				// coefficient 1.0, so its value is not rescaled.
				case CssType.CI_ParametricIGirder:
				{
					var header = new List<string> {"\"Header\"", "\"ElementID\"", "\"B\"", "\"D\"", "\"tf\"", "\"tw\"", "\"rw\"", "\"rf\"", "\"taperF\""};
					var unit = new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"rad\""};
					var unitCoeff = new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(1.0)};
					AppendCharacteristics_Header(header);
					AppendCharacteristics_Unit(unit);
					AppendCharacteristics_UnitCoeff(unitCoeff);
					table.Add(header);
					table.Add(unit);
					table.Add(unitCoeff);
					table.Add(new List<string> {"\"Data\""});
					return;
				}
				// CI_T uses the same nine leading columns as the parametric I-girder, followed by
				// the characteristics.
				case CssType.CI_T:
				{
					var header = new List<string> {"\"Header\"", "\"ElementID\"", "\"B\"", "\"D\"", "\"tf\"", "\"tw\"", "\"rw\"", "\"rf\"", "\"taperF\""};
					var unit = new List<string> {"\"Unit\"", "", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"mm\"", "\"rad\""};
					var unitCoeff = new List<string> {"\"UnitCoeff\"", "", Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(0.001), Double(1.0)};
					AppendCharacteristics_Header(header);
					AppendCharacteristics_Unit(unit);
					AppendCharacteristics_UnitCoeff(unitCoeff);
					table.Add(header);
					table.Add(unit);
					table.Add(unitCoeff);
					table.Add(new List<string> {"\"Data\""});
					return;
				}
			}
		}

		/// <summary>
		/// Adds the sixteen characteristic column names. Their order must match
		/// AppendCharacteristics_Value (Wely with Wel1, Wply with Wpl1, Avy with Av1 and so on), or
		/// values end up under the wrong names.
		/// </summary>
		private static void AppendCharacteristics_Header(List<string> header)
		{
			header.Add("\"A\"");
			header.Add("\"ry\"");
			header.Add("\"rz\"");
			header.Add("\"Iy\"");
			header.Add("\"Iz\"");
			header.Add("\"Wely\"");
			header.Add("\"Welz\"");
			header.Add("\"Iyz\"");
			header.Add("\"It\"");
			header.Add("\"y0\"");
			header.Add("\"z0\"");
			header.Add("\"Wply\"");
			header.Add("\"Wplz\"");
			header.Add("\"Iw\"");
			header.Add("\"Avy\"");
			header.Add("\"Avz\"");
		}

		/// <summary>
		/// Despite its parameter name, this is called with the Unit row. It adds sixteen SI units
		/// in the same order as the characteristic names, with m6 for the warping constant.
		/// </summary>
		private static void AppendCharacteristics_Unit(List<string> header)
		{
			header.Add("\"m2\"");
			header.Add("\"m\"");
			header.Add("\"m\"");
			header.Add("\"m4\"");
			header.Add("\"m4\"");
			header.Add("\"m3\"");
			header.Add("\"m3\"");
			header.Add("\"m4\"");
			header.Add("\"m4\"");
			header.Add("\"m\"");
			header.Add("\"m\"");
			header.Add("\"m3\"");
			header.Add("\"m3\"");
			header.Add("\"m6\"");
			header.Add("\"m2\"");
			header.Add("\"m2\"");
		}

		/// <summary>
		/// All sixteen coefficients are "1" because AppendCharacteristics_Value writes
		/// characteristics without any scaling.
		/// </summary>
		private static void AppendCharacteristics_UnitCoeff(List<string> header)
		{
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
			header.Add("1");
		}

		/// <summary>
		/// Adds sixteen unscaled values in header order. Using the "G" format with the given
		/// NumberFormatInfo makes the decimal separator follow that formatter and not the thread
		/// culture.
		/// </summary>
		private static void AppendCharacteristics_Value(IMprlCssCharacteristics characteristics, List<string> values, NumberFormatInfo formatter)
		{
			values.Add(characteristics.A.ToString("G", formatter));
			values.Add(characteristics.ry.ToString("G", formatter));
			values.Add(characteristics.rz.ToString("G", formatter));
			values.Add(characteristics.Iy.ToString("G", formatter));
			values.Add(characteristics.Iz.ToString("G", formatter));
			values.Add(characteristics.Wel1.ToString("G", formatter));
			values.Add(characteristics.Wel2.ToString("G", formatter));
			values.Add(characteristics.Iyz.ToString("G", formatter));
			values.Add(characteristics.It.ToString("G", formatter));
			values.Add(characteristics.y0.ToString("G", formatter));
			values.Add(characteristics.z0.ToString("G", formatter));
			values.Add(characteristics.Wpl1.ToString("G", formatter));
			values.Add(characteristics.Wpl2.ToString("G", formatter));
			values.Add(characteristics.Iw.ToString("G", formatter));
			values.Add(characteristics.Av1.ToString("G", formatter));
			values.Add(characteristics.Av2.ToString("G", formatter));
		}

		/// <summary>
		/// Returns null for any material type without a case, so callers must check for null before
		/// writing.
		/// </summary>
		private static IList<IList<string>> CreateMaterialTableData(IStorage storage, IList<IMprlElementHeader> table, MaterialType materialType)
		{
			switch (materialType)
			{
				case MaterialType.BoltGrade:
					return CreateMaterialTableData_BoltGrade(storage, table);
				case MaterialType.Concrete:
					return CreateMaterialTableData_Concrete(storage, table);
				case MaterialType.Prestress:
					return CreateMaterialTableData_Prestress(storage, table);
				case MaterialType.Reinforcement:
					return CreateMaterialTableData_Reinforcement(storage, table);
				case MaterialType.Steel:
					return CreateMaterialTableData_Steel(storage, table);
				case MaterialType.Welding:
					// If the factory returns null, the null-conditional call also yields null, and
					// no welding table is produced.
					IList<IList<string>> result = MprlWeldingMaterialCsvDataManagerFactory.CreateObj(storage, table)?.CreateExportData();
					return result ?? null;
				default:
					return null;
			}
		}

		/// <summary>
		/// Values for each column are divided by the coefficient listed in that column's UnitCoeff
		/// cell. For example, E stored as 210000000000 is written as 210000, and an elongation of
		/// 0.15 is multiplied by 100 to give 15, matching its coefficient of 0.01.
		/// </summary>
		private static IList<IList<string>> CreateMaterialTableData_BoltGrade(IStorage storage, IList<IMprlElementHeader> table)
		{
			// An empty element list gives null, not a table holding only the header rows.
			if (!table.Any())
			{
				return null;
			}

			// The formatter below takes its decimal and group separators from application
			// settings, so exported numbers follow those settings.
			IList<IList<string>> lines = new List<IList<string>>();

			// Text values with right locale
			var formatter = new NumberFormatInfo {NumberDecimalSeparator = Settings.Default.DecimalSeparator, NumberGroupSeparator = Settings.Default.NumberGroupSeparator};

			// The header layout is chosen from the first element only. Each data row below picks
			// its own column set from its own element.
			IMprlElement elem = storage.GetElement(table.First());
			// The default CountryCode value remains if the first element is not a property-bag
			// element. The HK test at the next branch is guarded by the same type check anyway.
			CountryCode code = default(CountryCode);
			if (elem is MprlElementData data)
			{
				// Property-bag elements hold their country as a value whose text is parsed into
				// the enum. Enum.Parse throws if that text names no CountryCode member.
				code = (CountryCode)System.Enum.Parse(typeof(CountryCode), ReadProperty(data.Data, "IMprlMaterial.CountryCode").ToString());
			}

			// Typed HKG bolt grades and property-bag materials with country HK get three extra
			// columns: ps, pbb and pt, each in MPa with coefficient 1000000.
			if (elem is IMprlMaterialBoltGradeHKG || (elem is MprlElementData && code == CountryCode.HK))
			{
				lines.Add(new List<string> {"\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Fub\"", "\"Fyb\"", "\"Elongation\"", "\"ps\"", "\"pbb\"", "\"pt\""});
				lines.Add(new List<string> {"\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"%\"", "\"MPa\"", "\"MPa\"", "\"MPa\""});
				lines.Add(new List<string> {"\"UnitCoeff\"", "", Double(1000000), Double(1000000), "1", "1", "1", "1", Double(0.000001), Double(1000000), Double(1000000), Double(0.01), Double(1000000), Double(1000000), Double(1000000)});
			}
			else
			{
				lines.Add(new List<string> {"\"Header\"", "\"ElementID\"", "\"E\"", "\"G\"", "\"Poisson\"", "\"UnitMass\"", "\"SpecificHeat\"", "\"ThermalExpansion\"", "\"ThermalConductivity\"", "\"Fub\"", "\"Fyb\"", "\"Elongation\""});
				lines.Add(new List<string> {"\"Unit\"", "", "\"MPa\"", "\"MPa\"", "\"-\"", "\"kg/m3\"", "\"K\"", "\"-\"", "\"10e-6/K\"", "\"MPa\"", "\"MPa\"", "\"%\""});
				lines.Add(new List<string> {"\"UnitCoeff\"", "", Double(1000000), Double(1000000), "1", "1", "1", "1", Double(0.000001), Double(1000000), Double(1000000), Double(0.01)});
			}

			// Every data row is added after this marker.
			lines.Add(new List<string> {"\"Data\""});

			// The rows follow the order of the element list. An element that matches none of the
			// three type tests adds no row.
			foreach (var element in table)
			{
				IMprlElement material = storage.GetElement(element);

				// The HKG test comes first, so an element that would also pass the plain bolt
				// grade test still gets the three extra HKG values.
				if (material is IMprlMaterialBoltGradeHKG boltGradeHkg)
				{
					IMprlMaterial mprlMaterial = material as IMprlMaterial;
					IMprlMaterialBoltGrade mprlMaterialBoltGrade = material as IMprlMaterialBoltGrade;

					List<string> lineParams = new List<string>
					{
						string.Format("\"{0}\"", element.Name),
						string.Format("\"{0}\"", element.UniqueElementId.ToString("B")),
						(mprlMaterial.E / 1000000.0).ToString("G", formatter),
						(mprlMaterial.G / 1000000.0).ToString("G", formatter),
						(mprlMaterial.Poisson / 1.0).ToString("G", formatter),
						(mprlMaterial.UnitMass / 1.0).ToString("G", formatter),
						(mprlMaterial.SpecificHeat / 1.0).ToString("G", formatter),
						(mprlMaterial.ThermalExpansion / 1.0).ToString("G", formatter),
						(mprlMaterial.ThermalConductivity / 0.000001).ToString("G", formatter),
						(mprlMaterialBoltGrade.Fub / 1000000.0).ToString("G", formatter),
						(mprlMaterialBoltGrade.Fyb / 1000000.0).ToString("G", formatter),
						(mprlMaterialBoltGrade.Elongation * 100.0).ToString("G", formatter),
						(boltGradeHkg.Ps / 1000000.0).ToString("G", formatter),
						(boltGradeHkg.Pbb / 1000000.0).ToString("G", formatter),
						(boltGradeHkg.Pt / 1000000.0).ToString("G", formatter)
					};

					// This row has fifteen cells: the name, the ID, the twelve shared values, and
					// then ps, pbb and pt.
					lines.Add(lineParams);
				}
				else if (material is IMprlMaterialBoltGrade boltGrade)
				{
					// Reads the same twelve values as the HKG branch, leaving out the three
					// HKG-only ones.
					IMprlMaterial mprlMaterial = material as IMprlMaterial;
					IMprlMaterialBoltGrade mprlMaterialBoltGrade = material as IMprlMaterialBoltGrade;

					List<string> lineParams = new List<string>
					{
						string.Format("\"{0}\"", element.Name),
						string.Format("\"{0}\"", element.UniqueElementId.ToString("B")),
						(mprlMaterial.E / 1000000.0).ToString("G", formatter),
						(mprlMaterial.G / 1000000.0).ToString("G", formatter),
						(mprlMaterial.Poisson / 1.0).ToString("G", formatter),
						(mprlMaterial.UnitMass / 1.0).ToString("G", formatter),
						(mprlMaterial.SpecificHeat / 1.0).ToString("G", formatter),
						(mprlMaterial.ThermalExpansion / 1.0).ToString("G", formatter),
						(mprlMaterial.ThermalConductivity / 0.000001).ToString("G", formatter),
						(mprlMaterialBoltGrade.Fub / 1000000.0).ToString("G", formatter),
						(mprlMaterialBoltGrade.Fyb / 1000000.0).ToString("G", formatter),
						(mprlMaterialBoltGrade.Elongation * 100.0).ToString("G", formatter)
					};

					lines.Add(lineParams);
				}
				else if (material is MprlElementData data1)
				{
					// The shared code variable is reassigned for each property-bag element, so the
					// choice of row shape is made per row.
					code = (CountryCode)System.Enum.Parse(typeof(CountryCode), ReadProperty(data1.Data, "IMprlMaterial.CountryCode").ToString());

					if (code == CountryCode.HK)
					{
						// Property keys are "Interface.Member" strings. The material keys are
						// built with nameof, while the bolt grade and HKG keys are written out as
						// literals. The (double) cast unboxes each read value, and it throws
						// InvalidCastException if the stored object is not a boxed double.
						List<string> lineParams = new List<string>
						{
							string.Format("\"{0}\"", element.Name),
							string.Format("\"{0}\"", element.UniqueElementId.ToString("B")),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.E)) / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.G)) / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.Poisson)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.UnitMass)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.SpecificHeat)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.ThermalExpansion)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.ThermalConductivity)) / 0.000001).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGrade.Fub") / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGrade.Fyb") / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGrade.Elongation") * 100.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGradeHKG.Ps") / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGradeHKG.Pbb") / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGradeHKG.Pt") / 1000000.0).ToString("G", formatter)
						};

						// Same fifteen-cell shape and scaling as a typed HKG row.
						lines.Add(lineParams);
					}
					else
					{
						// A non-HK property-bag material gives the twelve-cell shape of a plain
						// bolt grade row.
						List<string> lineParams = new List<string>
						{
							string.Format("\"{0}\"", element.Name),
							string.Format("\"{0}\"", element.UniqueElementId.ToString("B")),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.E)) / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.G)) / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.Poisson)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.UnitMass)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.SpecificHeat)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.ThermalExpansion)) / 1.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, nameof(IMprlMaterial) + "." + nameof(IMprlMaterial.ThermalConductivity)) / 0.000001).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGrade.Fub") / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGrade.Fyb") / 1000000.0).ToString("G", formatter),
							((double) ReadProperty(data1.Data, "IMprlMaterialBoltGrade.Elongation") * 100.0).ToString("G", formatter)
						};

						lines.Add(lineParams);
					}
				}
			}

			// The result holds the four leading rows and then one row per matched element.
			return lines;
		}
	}
}
