/*
 * Turns lists of cross-section element headers into rows of CSV cells, with one method per section
 * shape. Each method returns null for an empty header list. Otherwise it adds the shape's header
 * row through WriteCssTableHeader, loads each element from storage and builds one row for it: the
 * quoted name, the quoted id, then the dimension values scaled by a thousand and formatted with
 * the separators from Settings. Two element forms are handled: a live IMprlCrossSection, whose
 * Dimension is cast to the shape's interface, and MprlElementData, whose values ReadProperty looks
 * up by "Interface.Property" keys. An element of neither form produces no row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.DataContract;
using Number = System.Double;

#nullable disable warnings
// ReSharper disable CheckNamespace


namespace SyneLin.MprlClient.Editor.Util
{
	public partial class ExporterCSV
	{
		/// <summary>
		/// Builds the rod table: name, id and a single diameter column.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_Rod(IStorage storage, IList<IMprlElementHeader> table) {
			// An empty table gives null rather than a header-only list, so callers have to handle
			// null.
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			// Built fresh on each call from the user settings, so the decimal separator in the CSV
			// follows the current preference. The "G" format used below emits no group separator,
			// so in practice only the decimal separator shows up in the output.
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			// The header goes in first, so it is row 0 of the returned list and the element rows
			// follow in the order of the table.
			WriteCssTableHeader(CssType.Rod, list);
			foreach (IMprlElementHeader row in table) {
				// Resolves the header to its stored element; the branches below decide which form
				// it has.
				IMprlElement element = storage.GetElement(row);
				// Live element: the `as` cast yields null if Dimension is not a circular bar, so
				// this branch expects every element in the table to be a rod.
				if (element is IMprlCrossSection csEditable) {
					ICssDimensionCircularBar dim = csEditable.Dimension as ICssDimensionCircularBar;
					// Dividing by 0.001 scales the stored value by a thousand, so a diameter of
					// 0.02 prints as about 20. Because 0.001 is not exact in binary, the last
					// digits can differ from a plain multiplication by 1000.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.D / 0.001).ToString("G", format)
					};
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionCircularBar) + "." + nameof(ICssDimensionCircularBar.D)) / 0.001).ToString("G", format)
					};
					list.Add(row2);
				}
			}
			// Holds the header plus one row for each element that matched one of the two forms.
			return list;
		}
		/// <summary>
		/// Builds the square hollow table: B, D, t and r1 scaled as above, the fabrication code,
		/// and for live elements the characteristics.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_SquareHollow(IStorage storage, IList<IMprlElementHeader> table) {
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			WriteCssTableHeader(CssType.SquareHollow, list);
			foreach (IMprlElementHeader row in table) {
				IMprlElement element = storage.GetElement(row);
				if (element is IMprlCrossSection csEditable) {
					ICssDimensionSquareHollow dim = csEditable.Dimension as ICssDimensionSquareHollow;
					// Fabrication is written as its integer value, not its name, so a reader of
					// the CSV needs the enum numbering to interpret it.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.B / 0.001).ToString("G", format),
						(dim.D / 0.001).ToString("G", format),
						(dim.t / 0.001).ToString("G", format),
						(dim.r1 / 0.001).ToString("G", format),
						((int)csEditable.Fabrication).ToString()
					};
					// Characteristic values are appended after the fixed columns, and only in the
					// live branch, so a live element's row can have more cells than a data
					// element's row.
					AppendCharacteristics_Value(csEditable.Characteristics, row2, format);
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					// Unlike most branches, the dimension keys here are literal strings, so they
					// must match the property names exactly; only the Fabrication key uses nameof.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, "ICssDimensionSquareHollow.B") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionSquareHollow.D") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionSquareHollow.t") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionSquareHollow.r1") / 0.001).ToString("G", format),
						((int)ReadProperty(csData.Data, nameof(IMprlCrossSection) + "." + nameof(IMprlCrossSection.Fabrication))).ToString()
					};
					list.Add(row2);
				}
			}
			return list;
		}
		/// <summary>
		/// Builds the rectangular hollow table with the same column order as the square hollow one:
		/// B, D, t, r1, fabrication code, then characteristics for live elements.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_RHS(IStorage storage, IList<IMprlElementHeader> table) {
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			WriteCssTableHeader(CssType.RectangularHollow, list);
			foreach (IMprlElementHeader row in table) {
				IMprlElement element = storage.GetElement(row);
				if (element is IMprlCrossSection csEditable) {
					ICssDimensionRectangularHollow dim = csEditable.Dimension as ICssDimensionRectangularHollow;
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.B / 0.001).ToString("G", format),
						(dim.D / 0.001).ToString("G", format),
						(dim.t / 0.001).ToString("G", format),
						(dim.r1 / 0.001).ToString("G", format),
						((int)csEditable.Fabrication).ToString()
					};
					AppendCharacteristics_Value(csEditable.Characteristics, row2, format);
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					// Reads the same five values as the live branch, using nameof-built keys under
					// ICssDimensionRectangularHollow and IMprlCrossSection.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionRectangularHollow) + "." + nameof(ICssDimensionRectangularHollow.B)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionRectangularHollow) + "." + nameof(ICssDimensionRectangularHollow.D)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionRectangularHollow) + "." + nameof(ICssDimensionRectangularHollow.t)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionRectangularHollow) + "." + nameof(ICssDimensionRectangularHollow.r1)) / 0.001).ToString("G", format),
						((int)ReadProperty(csData.Data, nameof(IMprlCrossSection) + "." + nameof(IMprlCrossSection.Fabrication))).ToString()
					};
					list.Add(row2);
				}
			}
			return list;
		}
		/// <summary>
		/// Builds the I-section table: B, D, tf, tw, rw, r1 scaled by a thousand, then tapperF,
		/// with no fabrication column.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_ISection(IStorage storage, IList<IMprlElementHeader> table) {
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			WriteCssTableHeader(CssType.ISection, list);
			foreach (IMprlElementHeader row in table) {
				IMprlElement element = storage.GetElement(row);
				if (element is IMprlCrossSection csEditable) {
					ICssDimensionISection dim = csEditable.Dimension as ICssDimensionISection;
					// tapperF is divided by 1d, so it is written in its stored unit without
					// scaling. For example, a stored 0.1 prints as 0.1, while the lengths before
					// it print a thousand times larger.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.B / 0.001).ToString("G", format),
						(dim.D / 0.001).ToString("G", format),
						(dim.tf / 0.001).ToString("G", format),
						(dim.tw / 0.001).ToString("G", format),
						(dim.rw / 0.001).ToString("G", format),
						(dim.r1 / 0.001).ToString("G", format),
						(dim.tapperF / 1d).ToString("G", format)
					};
					// Characteristics follow the nine fixed cells, again only for live elements.
					AppendCharacteristics_Value(csEditable.Characteristics, row2, format);
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.B)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.D)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.tf)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.tw)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.rw)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.r1)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionISection) + "." + nameof(ICssDimensionISection.tapperF)) / 1d).ToString("G", format)
					};
					list.Add(row2);
				}
			}
			return list;
		}
		/// <summary>
		/// Builds the channel table. Its columns match the I-section table exactly, including the
		/// unscaled tapperF and the absence of a fabrication column.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_Channel(IStorage storage, IList<IMprlElementHeader> table) {
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			WriteCssTableHeader(CssType.Channel, list);
			foreach (IMprlElementHeader row in table) {
				IMprlElement element = storage.GetElement(row);
				if (element is IMprlCrossSection csEditable) {
					ICssDimensionChannel dim = csEditable.Dimension as ICssDimensionChannel;
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.B / 0.001).ToString("G", format),
						(dim.D / 0.001).ToString("G", format),
						(dim.tf / 0.001).ToString("G", format),
						(dim.tw / 0.001).ToString("G", format),
						(dim.rw / 0.001).ToString("G", format),
						(dim.r1 / 0.001).ToString("G", format),
						(dim.tapperF / 1d).ToString("G", format)
					};
					AppendCharacteristics_Value(csEditable.Characteristics, row2, format);
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					// Dimension keys are literal strings here as well, so a renamed member of
					// ICssDimensionChannel would not be picked up by the compiler.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.B") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.D") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.tf") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.tw") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.rw") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.r1") / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, "ICssDimensionChannel.tapperF") / 1d).ToString("G", format)
					};
					list.Add(row2);
				}
			}
			return list;
		}
		/// <summary>
		/// Builds the circular hollow table: D and t scaled by a thousand plus the fabrication
		/// code. No characteristics are appended in either branch.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_CircularHollow(IStorage storage, IList<IMprlElementHeader> table) {
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			WriteCssTableHeader(CssType.CircularHollow, list);
			foreach (IMprlElementHeader row in table) {
				IMprlElement element = storage.GetElement(row);
				if (element is IMprlCrossSection csEditable) {
					ICssDimensionCircularHollow dim = csEditable.Dimension as ICssDimensionCircularHollow;
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.D / 0.001).ToString("G", format),
						(dim.t / 0.001).ToString("G", format),
						((int)csEditable.Fabrication).ToString()
					};
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					// Reads D and t by nameof-built keys and Fabrication under the
					// IMprlCrossSection prefix, matching the live branch column for column.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionCircularHollow) + "." + nameof(ICssDimensionCircularHollow.D)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionCircularHollow) + "." + nameof(ICssDimensionCircularHollow.t)) / 0.001).ToString("G", format),
						((int)ReadProperty(csData.Data, nameof(IMprlCrossSection) + "." + nameof(IMprlCrossSection.Fabrication))).ToString()
					};
					list.Add(row2);
				}
			}
			return list;
		}
		/// <summary>
		/// Builds the angle table: B, D, t, rw and r2, all scaled by a thousand, with no
		/// fabrication code and no characteristics.
		/// </summary>
		private static IList<IList<string>> CreateCssTableData_Angle(IStorage storage, IList<IMprlElementHeader> table) {
			if (!table.Any()) return null;

			IList<IList<string>> list = new List<IList<string>>();
			NumberFormatInfo format = new NumberFormatInfo() {
				NumberDecimalSeparator = Settings.Default.DecimalSeparator,
				NumberGroupSeparator = Settings.Default.NumberGroupSeparator
			};

			WriteCssTableHeader(CssType.Angle, list);
			foreach (IMprlElementHeader row in table) {
				IMprlElement element = storage.GetElement(row);
				if (element is IMprlCrossSection csEditable) {
					// The `as` cast expects an angle dimension; the columns use rw and r2 rather
					// than the r1 radius used by the other shapes.
					ICssDimensionAngle dim = csEditable.Dimension as ICssDimensionAngle;
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						(dim.B / 0.001).ToString("G", format),
						(dim.D / 0.001).ToString("G", format),
						(dim.t / 0.001).ToString("G", format),
						(dim.rw / 0.001).ToString("G", format),
						(dim.r2 / 0.001).ToString("G", format)
					};
					list.Add(row2);
				} else if (element is MprlElementData csData) {
					// Reads the same five values by nameof-built keys under ICssDimensionAngle, so
					// both forms produce rows of equal length.
					List<string> row2 = new List<string>() {
						string.Format("\"{0}\"", row.Name),
						string.Format("\"{0}\"", row.UniqueElementId.ToString("B")),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionAngle) + "." + nameof(ICssDimensionAngle.B)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionAngle) + "." + nameof(ICssDimensionAngle.D)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionAngle) + "." + nameof(ICssDimensionAngle.t)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionAngle) + "." + nameof(ICssDimensionAngle.rw)) / 0.001).ToString("G", format),
						((Number)ReadProperty(csData.Data, nameof(ICssDimensionAngle) + "." + nameof(ICssDimensionAngle.r2)) / 0.001).ToString("G", format)

					};
					list.Add(row2);
				}
			}
			return list;
		}
	}
}
