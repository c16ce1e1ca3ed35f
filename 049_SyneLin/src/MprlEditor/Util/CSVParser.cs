/*
 * Turns one CSV record into a library element for XML storage: a cross-section, a concrete, steel,
 * reinforcement, bolt-grade, timber or strand material, a fastener, or a plate thickness. The
 * record comes as an array of fields, alongside the header row and one unit coefficient per
 * column. Every parser reads the element name from field 0 and a GUID from field 1, creating a new
 * GUID when that field is empty. It then looks up further values by header name through
 * TryParseNumber, ParseNumber or GetStringValue. Cross-section parsers build a geometric section
 * with the GALVENO CssFactory and let ParseCharacteristics merge its computed properties with CSV
 * overrides before MprlElementConverterXml builds the element. Material and fastener parsers pick
 * a model class from the country code or fastener type and assign only the properties whose
 * columns are present.
 */
using System;
using System.Globalization;
using System.Linq;
using GALVENO;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.Units;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Mat.BoltGrade;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.Material.Reinforcement;
using SyneLin.MprlModel.Material.Steel;
using SyneLin.MprlModel.Material.Timber;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlModel.SteelStrands;

namespace SyneLin.MprlEditor.Util
{
	/// <summary>
	/// Stateless static parser: each call works only on its arguments and the separator settings in
	/// Settings.Default, so the methods can be called in any order and from any import loop. The
	/// attributes, unitCoefficients and header arrays must be index-aligned, because a column found
	/// at header position i is read from attributes[i] and scaled by unitCoefficients[i].
	/// </summary>
	public static class CSVParser
	{
		#region Cross section
		/// <summary>
		/// Builds an angle section from the D, B, t, rf and rw columns. It has the factory compute
		/// the section properties, then hands the name, GUID, merged characteristics and raw
		/// dimension array to the XML converter.
		/// </summary>
		public static IMprlElement ParseCssAngle(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			// Field 1 decides the GUID. An empty field yields a fresh GUID, so re-importing the
			// same row creates a new identity. A non-empty field must be quoted: an unquoted value
			// makes ExtractStringValue return an empty string, and Guid.Parse then throws a
			// FormatException that escapes this method.
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			// The name is taken from between the first and last double quote of field 0. An
			// unquoted name therefore becomes an empty string rather than the raw text.
			var name = ExtractStringValue(attributes[0]);
			// The dimension buffer always has 20 slots, and the whole array goes to the converter.
			// Slots the parser does not fill stay 0.0, so the converter sees zeros for unused
			// positions.
			var input = new double[20];
			// ParseNumber yields 0 when the column is absent, but throws when the column exists
			// and its cell is empty or not a number in the configured format.
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("B", attributes, unitCoefficients, header);
			input[2] = ParseNumber("t", attributes, unitCoefficients, header);
			input[3] = ParseNumber("rf", attributes, unitCoefficients, header);
			input[4] = ParseNumber("rw", attributes, unitCoefficients, header);

			// A new factory and a new steel material are created on every call with null
			// constructor arguments. The material exists only because the factory method takes
			// one; only the returned section's CssCharact is used afterwards.
			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			// The factory takes B before D and rw before rf, the reverse of their slots in input.
			// Reordering input therefore has to be mirrored both here and in what the converter
			// expects.
			var css = cssFactory.CreateCssSteelAngle(input[1], input[0], input[2], input[4], input[3], false, false, dummymat);

			// Geometric properties from the factory become the defaults, and any characteristic
			// column present in the record overrides them.
			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			// Only XML storage produces an element. Any other storage type falls through to the
			// null return, and callers must handle that null.
			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssAngle(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Builds a solid round bar from the single D column. Unlike the hollow circle below, the
		/// full D value goes to CreateShapeO without halving.
		/// </summary>
		public static IMprlElement ParseCssCircularBar(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			var css = cssFactory.CreateShapeO(input[0], dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssCircularBar(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Builds a circular hollow section from D, t and a numeric Fabrication column.
		/// </summary>
		public static IMprlElement ParseCssCHS(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("t", attributes, unitCoefficients, header);
			// Fabrication is read as a number and stored only in input[2] for the converter; the
			// factory call never sees it.
			input[2] = ParseNumber("Fabrication", attributes, unitCoefficients, header);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			// The factory receives half of D, so a record with D = 0.1 (after unit scaling) passes
			// 0.05 as the first argument, with t passed unchanged.
			var css = cssFactory.CreateCssSteelCircularHollow(input[0] * 0.5, input[1], dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssCHS(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Builds a channel from D, B, tf, tw and rw, plus two optional columns, rf and taperF.
		/// </summary>
		public static IMprlElement ParseCssChannel(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("B", attributes, unitCoefficients, header);
			input[2] = ParseNumber("tf", attributes, unitCoefficients, header);
			input[3] = ParseNumber("tw", attributes, unitCoefficients, header);
			input[4] = ParseNumber("rw", attributes, unitCoefficients, header);
			// rf and taperF use TryParseNumber directly. When either column is absent its slot
			// keeps the 0.0 from the new array, which is the same value ParseNumber would have
			// produced.
			TryParseNumber("rf", attributes, unitCoefficients, header, ref input[5]);
			TryParseNumber("taperF", attributes, unitCoefficients, header, ref input[6]);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			// Argument order is B, D, tw, tf, rw, rf, taperF, then a false flag. Web and flange
			// thicknesses swap places relative to input.
			var css = cssFactory.CreateCssSteelChannel(input[1], input[0], input[3], input[2], input[4], input[5], input[6], false, dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssChannel(name, guid, cssCharacteristics, input);

			return null;
		}

		public static IMprlElement ParseCssI(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			TryParseNumber("D", attributes, unitCoefficients, header, ref input[0]);
			TryParseNumber("B", attributes, unitCoefficients, header, ref input[1]);
			TryParseNumber("tf", attributes, unitCoefficients, header, ref input[2]);
			TryParseNumber("tw", attributes, unitCoefficients, header, ref input[3]);
			TryParseNumber("rw", attributes, unitCoefficients, header, ref input[4]);
			TryParseNumber("rf", attributes, unitCoefficients, header, ref input[5]);
			TryParseNumber("taperF", attributes, unitCoefficients, header, ref input[6]);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			// CreateCssIarc receives taperF (input[6]) before rf (input[5]), unlike the channel
			// call above. Keep this order when changing either slot.
			var css = cssFactory.CreateCssIarc(input[1], input[0], input[3], input[2], input[4], input[6], input[5], dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssI(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Builds a rectangular hollow section from D, B, t, r1 and a numeric Fabrication column,
		/// which only travels to the converter.
		/// </summary>
		public static IMprlElement ParseCssRHS(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("B", attributes, unitCoefficients, header);
			input[2] = ParseNumber("t", attributes, unitCoefficients, header);
			input[3] = ParseNumber("r1", attributes, unitCoefficients, header);
			input[4] = ParseNumber("Fabrication", attributes, unitCoefficients, header);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			// The two radius arguments are derived from r1 and t. With t = 5 and r1 = 10 the call
			// receives 10 - 5 = 5 and then 10, followed by a fixed 0.0.
			var css = cssFactory.CreateCssSteelRectangularHollow(input[0], input[1], input[2], input[3] - input[2], input[3], 0.0, dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssRHS(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Square hollow sections are built exactly like rectangular ones, with the same factory
		/// call and radius derivation. Only the converter differs. D and B are read from separate
		/// columns, and nothing here forces them to be equal.
		/// </summary>
		public static IMprlElement ParseCssSHS(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("B", attributes, unitCoefficients, header);
			input[2] = ParseNumber("t", attributes, unitCoefficients, header);
			input[3] = ParseNumber("r1", attributes, unitCoefficients, header);
			input[4] = ParseNumber("Fabrication", attributes, unitCoefficients, header);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			var css = cssFactory.CreateCssSteelRectangularHollow(input[0], input[1], input[2], input[3] - input[2], input[3], 0.0, dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssSHS(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Builds a T section from D, B, tf, tw and rw.
		/// </summary>
		public static IMprlElement ParseCssT(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("B", attributes, unitCoefficients, header);
			input[2] = ParseNumber("tf", attributes, unitCoefficients, header);
			input[3] = ParseNumber("tw", attributes, unitCoefficients, header);
			input[4] = ParseNumber("rw", attributes, unitCoefficients, header);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
			// After B, D, tw, tf and rw, four further numeric parameters are fixed at 0.0 and a
			// flag at false. No CSV column can influence them.
			var css = cssFactory.CreateCssTarc(input[1], input[0], input[3], input[2], input[4], 0.0, 0.0, 0.0, 0.0, false, dummymat);

			double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertCssT(name, guid, cssCharacteristics, input);

			return null;
		}

		/// <summary>
		/// Builds a solid rectangular plate from the D and B columns only.
		/// </summary>
		public static IMprlElement ParseWideFlatPlate(IStorage storage, string[] attributes, double[] unitCoefficients, string[] header)
		{
			Guid guid;
			if (attributes[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(attributes[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(attributes[0]);
			var input = new double[20];
			input[0] = ParseNumber("D", attributes, unitCoefficients, header);
			input[1] = ParseNumber("B", attributes, unitCoefficients, header);

			var cssFactory = new GALVENO.StructModel.Libraries.CrossSection.CssFactory(null, null);
			GALVENO.StructModel.Libraries.Material.IMaterial dummymat = new GALVENO.StructModel.Libraries.Material.ECEN.MaterialFactoryECEN(null, null).CreateMatSteel(0);
            // CreateRectangle gets B first and D second, matching the width-then-depth order used
            // by the other factory calls here.
            GALVENO.StructModel.Libraries.CrossSection.ICrossSection css = cssFactory.CreateRectangle(input[1], input[0], dummymat);

            double[] cssCharacteristics = ParseCharacteristics(attributes, unitCoefficients, header, css.CssCharact);

			if (storage.StorageType == StorageManager.StorageType.Xml)
				return MprlElementConverterXml.ConvertWideFlatPlate(name, guid, cssCharacteristics, input);

			return null;
		}
        #endregion

        /// <summary>
        /// Wraps TryParseNumber for required-looking columns. Because the default is 0, a missing
        /// column cannot be told apart from an explicit zero.
        /// </summary>
        private static double ParseNumber(string columnName, string[] attributes, double[] unitCoeff, string[] header)
		{
			double value = 0;
			TryParseNumber(columnName, attributes, unitCoeff, header, ref value);
			return value;
		}

		/// <summary>
		/// Finds the column by header name, parses its cell with the configured separators, and
		/// stores the value scaled by that column's unit coefficient. Returns true only when the
		/// column exists. When it returns false, value is left as it was, which callers depend on
		/// to keep defaults.
		/// </summary>
		private static bool TryParseNumber(string columnName, string[] attributes, double[] unitCoeff, string[] header, ref double value)
		{
			// The scan stops at the first header whose quoted text equals columnName exactly,
			// case-sensitively. Later duplicates are never read, and a header cell without quotes
			// extracts to an empty string and never matches.
			var length = header.Count();
			var index = 0;
			var found = false;
			for (index = 0; index < length; index++)
			{
				if (ExtractStringValue(header[index]) == columnName)
				{
					found = true;
					break;
				}
			}

			if (found)
			{
				// The cell is taken from the same position as the header. A record with fewer
				// fields than the header throws IndexOutOfRangeException when a late column is
				// requested.
				var attribute = attributes[index];
				// Quotes are stripped only when present, so both 12.5 and "12.5" parse. A cell
				// with a single quote would extract to an empty string and fail parsing.
				if (attribute.Contains('"'))
				{
					attribute = ExtractStringValue(attribute);
				}

				// The separators come from user settings on every call. With a decimal separator
				// of "," and a group separator of ".", the text 1.234,5 parses as 1234.5, because
				// Double.Parse with a format provider allows thousands separators.
				var fmt = new NumberFormatInfo
				{
					NumberDecimalSeparator = Settings.Default.DecimalSeparator,
					NumberGroupSeparator = Settings.Default.NumberGroupSeparator
				};
				// Double.Parse throws a FormatException for an empty cell or text in the wrong
				// format. Nothing here catches it, so one bad cell aborts the whole record.
				var v = Double.Parse(attribute, fmt);
				// The raw number is converted by the coefficient at the same index. For example, a
				// cell of 203.2 with a coefficient of 0.001 stores 0.2032.
				value = v * unitCoeff[index];

				return true;
			}

			// Not finding the column is not an error. The ref target keeps its previous value,
			// which lets ParseCharacteristics keep factory results and material parsers keep
			// object defaults.
			return false;
		}

		/// <summary>
		/// Same header lookup as TryParseNumber, but it returns the cell text with quotes stripped
		/// and no unit scaling.
		/// </summary>
		private static string GetStringValue(string columnName, string[] attributes, string[] header)
		{
			var length = header.Count();
			var index = 0;
			var found = false;
			for (index = 0; index < length; index++)
			{
				if (ExtractStringValue(header[index]) == columnName)
				{
					found = true;
					break;
				}
			}

			if (found)
			{
				var attribute = attributes[index];
				if (attribute.Contains('"'))
				{
					attribute = ExtractStringValue(attribute);
				}

				return attribute;
			}

			// A missing column gives an empty string. Enum.TryParse callers then keep their
			// defaults, while Guid.Parse and bool.Parse callers throw a FormatException.
			return string.Empty;
		}

		/// <summary>
		/// Produces the characteristics array the XML converter stores. It is seeded from the
		/// factory's geometric results, overwritten by any matching CSV columns, and finally has
		/// both plastic moduli multiplied by a fixed factor.
		/// </summary>
		private static double[] ParseCharacteristics(string[] attributes, double[] unitCoefficients, string[] header, GALVENO.Geometry2D.ICssCharacteristics cssCharacteristics)
		{
			// 35 slots addressed by casting CssEnum members. Slots that neither the factory nor
			// the CSV fills stay 0.0.
			var characteristics = new double[35];
			// The factory reports properties on axes 1/2 and x/y, which are stored under the y/z
			// names. For example, Ix goes to Iy, Iy goes to Iz, Ixy goes to Iyz, and x0/y0 go to
			// Y0/Z0.
			characteristics[(int)CssEnum.A] = cssCharacteristics.A;
			characteristics[(int)CssEnum.Avy] = cssCharacteristics.Av1;
			characteristics[(int)CssEnum.Avz] = cssCharacteristics.Av2;
			characteristics[(int)CssEnum.Iy] = cssCharacteristics.Ix;
			characteristics[(int)CssEnum.Iz] = cssCharacteristics.Iy;
			characteristics[(int)CssEnum.Iyz] = cssCharacteristics.Ixy;
			characteristics[(int)CssEnum.Wely] = cssCharacteristics.Wel1;
			characteristics[(int)CssEnum.Welz] = cssCharacteristics.Wel2;
			characteristics[(int)CssEnum.It] = cssCharacteristics.It;
			characteristics[(int)CssEnum.Wply] = cssCharacteristics.Wpl1;
			characteristics[(int)CssEnum.Wplz] = cssCharacteristics.Wpl2;
			characteristics[(int)CssEnum.Iw] = cssCharacteristics.Iw;
			characteristics[(int)CssEnum.Y0] = cssCharacteristics.x0;
			characteristics[(int)CssEnum.Z0] = cssCharacteristics.y0;

			// Each present CSV column replaces the seeded value; an absent column leaves the
			// factory value in place. Order matters only in that these calls must follow the
			// seeding above.
			TryParseNumber("A", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.A]);
			// ry and rz have no factory seed, so they are nonzero only when the record supplies
			// them.
			TryParseNumber("ry", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.ry]);
			TryParseNumber("rz", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.rz]);
			TryParseNumber("Iy", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Iy]);
			TryParseNumber("Iz", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Iz]);
			TryParseNumber("Wely", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Wely]);
			TryParseNumber("Welz", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Welz]);
			TryParseNumber("Iyz", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Iyz]);
			TryParseNumber("It", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.It]);
			// The CSV columns y0 and z0 fill the same Y0 and Z0 slots that the factory's x0 and y0
			// seeded.
			TryParseNumber("y0", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Y0]);
			TryParseNumber("z0", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Z0]);
			TryParseNumber("Wply", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Wply]);
			TryParseNumber("Wplz", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Wplz]);
			TryParseNumber("Iw", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Iw]);
			TryParseNumber("Avy", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Avy]);
			TryParseNumber("Avz", attributes, unitCoefficients, header, ref characteristics[(int)CssEnum.Avz]);
            // The multiplier runs after merging, so it scales Wply and Wplz whether they came from
            // the factory or from the CSV. A merged Wply of 1.0e-4 becomes 24000.
            characteristics[(int)CssEnum.Wply] = characteristics[(int)CssEnum.Wply] * 240000000;
            characteristics[(int)CssEnum.Wplz] = characteristics[(int)CssEnum.Wplz] * 240000000;


			return characteristics;
		}

		/// <summary>
		/// Returns the text between the first and last double quote. The string x"HEA 100"y yields
		/// HEA 100, and a"b"c"d yields b"c, since inner quotes are kept.
		/// </summary>
		private static string ExtractStringValue(string p)
		{
			var firstIndex = p.IndexOf('"');
			var secondIndex = p.LastIndexOf('"');
			// Fewer than two quote characters, including none at all, returns an empty string. A
			// null argument throws NullReferenceException at IndexOf.
			if (firstIndex == -1 || secondIndex == -1 || firstIndex == secondIndex)
				return string.Empty;

			return p.Substring(firstIndex + 1, secondIndex - firstIndex - 1);
		}

		#region Concret
		/// <summary>
		/// Builds a concrete material whose class depends on the design-code country code. Branches
		/// are tried in order, and XML storage is required in each. A matching branch assigns only
		/// the properties whose columns exist, so unlisted or absent properties keep the class
		/// defaults.
		/// </summary>
		internal static IMprlElement ParseConcrete(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			// Each branch repeats the storage check. Non-XML storage or an unlisted country code
			// reaches the null return at the end.
			if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.EN1992_1_1_2005)
			{
				var material = new MprlMaterialConcreteECEN();
				// One value variable is reused for every column. Stale values cannot leak into a
				// property, because each assignment only runs when TryParseNumber returns true.
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Ecm", record, unitCoeff, tblHeader, ref value))
					material.Ecm = value;
				if (TryParseNumber("Epsc1", record, unitCoeff, tblHeader, ref value))
					material.Epsc1 = value;
				if (TryParseNumber("Epsc2", record, unitCoeff, tblHeader, ref value))
					material.Epsc2 = value;
				if (TryParseNumber("Epsc3", record, unitCoeff, tblHeader, ref value))
					material.Epsc3 = value;
				if (TryParseNumber("Epscu1", record, unitCoeff, tblHeader, ref value))
					material.Epscu1 = value;
				if (TryParseNumber("Epscu2", record, unitCoeff, tblHeader, ref value))
					material.Epscu2 = value;
				if (TryParseNumber("Epscu3", record, unitCoeff, tblHeader, ref value))
					material.Epscu3 = value;
				if (TryParseNumber("Fck", record, unitCoeff, tblHeader, ref value))
					material.Fck = value;
				if (TryParseNumber("Fcm", record, unitCoeff, tblHeader, ref value))
					material.Fcm = value;
				if (TryParseNumber("Fctk_0_05", record, unitCoeff, tblHeader, ref value))
					material.Fctk_0_05 = value;
				if (TryParseNumber("Fctk_0_95", record, unitCoeff, tblHeader, ref value))
					material.Fctk_0_95 = value;
				if (TryParseNumber("Fctm", record, unitCoeff, tblHeader, ref value))
					material.Fctm = value;
				if (TryParseNumber("NFactor", record, unitCoeff, tblHeader, ref value))
					material.NFactor = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				// Name and GUID are set after all numeric properties, independent of which columns
				// were present.
				material.Name = name;
				material.UniqueElementId = guid;
				
				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.SIA262_2013_SWITZERLAND)
			{
				// The SIA concrete reads its own strain columns (Epsc1d, Epsc2d) and the Nfc and
				// Tck columns instead of the Eurocode strain set.
				var material = new MprlMaterialConcreteSIA();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Ecm", record, unitCoeff, tblHeader, ref value))
					material.Ecm = value;
				if (TryParseNumber("Epsc1d", record, unitCoeff, tblHeader, ref value))
					material.Epsc1d = value;
				if (TryParseNumber("Epsc2d", record, unitCoeff, tblHeader, ref value))
					material.Epsc2d = value;
				if (TryParseNumber("Fck", record, unitCoeff, tblHeader, ref value))
					material.Fck = value;
				if (TryParseNumber("Fcm", record, unitCoeff, tblHeader, ref value))
					material.Fcm = value;
				if (TryParseNumber("Fctk_0_05", record, unitCoeff, tblHeader, ref value))
					material.Fctk_0_05 = value;
				if (TryParseNumber("Fctk_0_95", record, unitCoeff, tblHeader, ref value))
					material.Fctk_0_95 = value;
				if (TryParseNumber("Fctm", record, unitCoeff, tblHeader, ref value))
					material.Fctm = value;
				if (TryParseNumber("Nfc", record, unitCoeff, tblHeader, ref value))
					material.Nfc = value;
				if (TryParseNumber("Tck", record, unitCoeff, tblHeader, ref value))
					material.Tck = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.ACI_318_11_AMERICA)
			{
				// The ACI concrete reads strength, strain and physical columns first, because the
				// modulus derivation below needs UnitMass, Fc and Poisson.
				var material = new MprlMaterialConcreteACI();
				
				var value = 0.0;
				if (TryParseNumber("Fc", record, unitCoeff, tblHeader, ref value))
					material.Fc = value;
				if (TryParseNumber("Eps_0", record, unitCoeff, tblHeader, ref value))
					material.Eps_0 = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				// E is derived from UnitMass and Fc. With UnitMass 2400 and Fc 30000000,
				// Fc/1000000 is 30 and its square root about 5.477. 2400^1.5 is about 117575.5, so
				// E = 117575.5 × 0.043 × 5.477 × 1000000 ≈ 2.769e10. With Poisson 0.2, G = E / 2.4
				// ≈ 1.154e10.
				var tempVal = Math.Pow(material.UnitMass, 1.5) * 0.043 * Math.Sqrt(material.Fc / 1000000);
				material.E = tempVal * 1000000;
				material.G = material.E / (2 * (1.0 + material.Poisson));

				// Explicit E and G columns are read only after the derivation, so a value in the
				// record replaces the computed modulus. Moving these lines above the derivation
				// would make them ineffective.
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.CSA_S16_2014_CANADA)
			{
				// The Canadian concrete takes only moduli, Fc and physical constants.
				var material = new MprlMaterialConcreteCAN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Fc", record, unitCoeff, tblHeader, ref value))
					material.Fc = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.AS252_2009_AUSTRALIA)
			{
				// The Australian concrete reads the same column set as the Canadian one.
				var material = new MprlMaterialConcreteAUS();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Fc", record, unitCoeff, tblHeader, ref value))
					material.Fc = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.SP52101_2003_ПГС1_SP363_2016_RUSSIA)
			{
				// The Russian concrete uses Fck instead of Fc as its strength column.
				var material = new MprlMaterialConcreteRUS();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Fck", record, unitCoeff, tblHeader, ref value))
					material.Fck = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.CAN_CSA_3_1_2014_CANADA)
			{
				// This country code selects the GFRP concrete class, which reads the same column
				// set as the Eurocode branch.
				var material = new MprlMaterialConcreteGFRP();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Ecm", record, unitCoeff, tblHeader, ref value))
					material.Ecm = value;
				if (TryParseNumber("Epsc1", record, unitCoeff, tblHeader, ref value))
					material.Epsc1 = value;
				if (TryParseNumber("Epsc2", record, unitCoeff, tblHeader, ref value))
					material.Epsc2 = value;
				if (TryParseNumber("Epsc3", record, unitCoeff, tblHeader, ref value))
					material.Epsc3 = value;
				if (TryParseNumber("Epscu1", record, unitCoeff, tblHeader, ref value))
					material.Epscu1 = value;
				if (TryParseNumber("Epscu2", record, unitCoeff, tblHeader, ref value))
					material.Epscu2 = value;
				if (TryParseNumber("Epscu3", record, unitCoeff, tblHeader, ref value))
					material.Epscu3 = value;
				if (TryParseNumber("Fck", record, unitCoeff, tblHeader, ref value))
					material.Fck = value;
				if (TryParseNumber("Fcm", record, unitCoeff, tblHeader, ref value))
					material.Fcm = value;
				if (TryParseNumber("Fctk_0_05", record, unitCoeff, tblHeader, ref value))
					material.Fctk_0_05 = value;
				if (TryParseNumber("Fctk_0_95", record, unitCoeff, tblHeader, ref value))
					material.Fctk_0_95 = value;
				if (TryParseNumber("Fctm", record, unitCoeff, tblHeader, ref value))
					material.Fctm = value;
				if (TryParseNumber("NFactor", record, unitCoeff, tblHeader, ref value))
					material.NFactor = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.GB50010_2010_CHINA)
			{
				// The Chinese concrete reads a tensile column Ft in addition to Fc.
				var material = new MprlMaterialConcreteCHN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Fc", record, unitCoeff, tblHeader, ref value))
					material.Fc = value;
				if (TryParseNumber("Ft", record, unitCoeff, tblHeader, ref value))
					material.Ft = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.IS456_2000_INDIA)
			{
				// The Indian concrete reads Ecm, Fck and only the Epsc2 and Epscu2 strains.
				var material = new MprlMaterialConcreteIND();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Ecm", record, unitCoeff, tblHeader, ref value))
					material.Ecm = value;
				if (TryParseNumber("Fck", record, unitCoeff, tblHeader, ref value))
					material.Fck = value;
				if (TryParseNumber("Epsc2", record, unitCoeff, tblHeader, ref value))
					material.Epsc2 = value;
				if (TryParseNumber("Epscu2", record, unitCoeff, tblHeader, ref value))
					material.Epscu2 = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.HKG_CONCRETE_HONGKONG)
			{
				// The Hong Kong concrete uses Fcu as its strength column and has no separate E
				// column lookup.
				var material = new MprlMaterialConcreteHKG();
				var value = 0.0;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Ecm", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("Epscu2", record, unitCoeff, tblHeader, ref value))
					material.Epscu2 = value;
				if (TryParseNumber("Fcu", record, unitCoeff, tblHeader, ref value))
					material.Fcu = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}

			// Reached for non-XML storage or a country code with no concrete branch.
			return null;
		}
		#endregion

		#region Steel
		/// <summary>
		/// Builds a steel material whose class depends on the design-code country code, following
		/// the same pattern as the concrete parser. Absent columns leave class defaults, and the
		/// result is null when nothing matches.
		/// </summary>
		internal static IMprlElement ParseSteel(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.EN1993_1_1_2005)
			{
				var material = new MprlMaterialSteelECEN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				if (TryParseNumber("GammaOVfy", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfy = value;
				if (TryParseNumber("GammaOVfu", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfu = value;
				if (TryParseNumber("fy40", record, unitCoeff, tblHeader, ref value))
					material.fy40 = value;
				if (TryParseNumber("fu40", record, unitCoeff, tblHeader, ref value))
					material.fu40 = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				// MaterialStrengthList is assigned even when its column is missing, in which case
				// it becomes an empty string. The cell text is stored as-is, with only quotes
				// removed.
				material.MaterialStrengthList = GetStringValue("MaterialStrengthList", record, tblHeader);
				material.Name = name;
				material.UniqueElementId = guid;
				
				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.SIA263_2013_SWITZERLAND)
			{
				// The SIA steel reads fy40 and fu40 but no overstrength columns.
				var material = new MprlMaterialSteelSIA();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				if (TryParseNumber("fy40", record, unitCoeff, tblHeader, ref value))
					material.fy40 = value;
				if (TryParseNumber("fu40", record, unitCoeff, tblHeader, ref value))
					material.fu40 = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.AISC360_2016_AMERICA)
			{
				// The AISC country code creates the ASTM steel class, which reads the Ry and Rt
				// columns.
				var material = new MprlMaterialSteelASTM();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				if (TryParseNumber("Ry", record, unitCoeff, tblHeader, ref value))
					material.Ry = value;
				if (TryParseNumber("Rt", record, unitCoeff, tblHeader, ref value))
					material.Rt = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.CSA_S16_2014_CANADA)
			{
				// The Canadian steel reads the same strength and factor columns as the AISC
				// branch.
				var material = new MprlMaterialSteelCAN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				if (TryParseNumber("Ry", record, unitCoeff, tblHeader, ref value))
					material.Ry = value;
				if (TryParseNumber("Rt", record, unitCoeff, tblHeader, ref value))
					material.Rt = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.AS4100_1998_AUSTRALIA)
			{
				// The Australian steel reads PhiOMFy and PhiOMFu and stores the
				// MaterialStrengthList text.
				var material = new MprlMaterialSteelAUS();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				if (TryParseNumber("PhiOMFy", record, unitCoeff, tblHeader, ref value))
					material.PhiOMFy = value;
				if (TryParseNumber("PhiOMFu", record, unitCoeff, tblHeader, ref value))
					material.PhiOMFu = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				material.MaterialStrengthList = GetStringValue("MaterialStrengthList", record, tblHeader);
				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.SP16_13330_2011_RUSSIA)
			{
				// The Russian steel uses Run and Ryn as strength columns together with GammaM.
				// MaterialStrengthList is read here in the middle rather than last, which has no
				// effect on the result.
				var material = new MprlMaterialSteelRUS();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Run", record, unitCoeff, tblHeader, ref value))
					material.Run = value;
				if (TryParseNumber("Ryn", record, unitCoeff, tblHeader, ref value))
					material.Ryn = value;
				if (TryParseNumber("GammaM", record, unitCoeff, tblHeader, ref value))
					material.GammaM = value;
				material.MaterialStrengthList = GetStringValue("MaterialStrengthList", record, tblHeader);
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				if (TryParseNumber("GammaOVfy", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfy = value;
				if (TryParseNumber("GammaOVfu", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfu = value;
				material.Name = name;
				material.UniqueElementId = guid;
				
				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.GB50017_2017_CHINA)
			{
				// The Chinese steel reads an extra f column alongside fy and fu.
				var material = new MprlMaterialSteelCHN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				if (TryParseNumber("f", record, unitCoeff, tblHeader, ref value))
					material.f = value;
				if (TryParseNumber("PhiOMFy", record, unitCoeff, tblHeader, ref value))
					material.PhiOMFy = value;
				if (TryParseNumber("PhiOMFu", record, unitCoeff, tblHeader, ref value))
					material.PhiOMFu = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				material.MaterialStrengthList = GetStringValue("MaterialStrengthList", record, tblHeader);
				material.Name = name;
				material.UniqueElementId = guid;
				
				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.IS800_2007_INDIA)
			{
				// The Indian steel reads fu, fy, the overstrength columns and
				// MaterialStrengthList.
				var material = new MprlMaterialSteelIND();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("fu", record, unitCoeff, tblHeader, ref value))
					material.fu = value;
				if (TryParseNumber("fy", record, unitCoeff, tblHeader, ref value))
					material.fy = value;
				material.MaterialStrengthList = GetStringValue("MaterialStrengthList", record, tblHeader);
				if (TryParseNumber("GammaOVfy", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfy = value;
				if (TryParseNumber("GammaOVfu", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfu = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.HKG_SO41_HONGKONG)
			{
				// The Hong Kong steel uses Us and Ys as its strength columns.
				var material = new MprlMaterialSteelHKG();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Us", record, unitCoeff, tblHeader, ref value))
					material.Us = value;
				if (TryParseNumber("Ys", record, unitCoeff, tblHeader, ref value))
					material.Ys = value;
				if (TryParseNumber("GammaOVfy", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfy = value;
				if (TryParseNumber("GammaOVfu", record, unitCoeff, tblHeader, ref value))
					material.GammaOVfu = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				material.MaterialStrengthList = GetStringValue("MaterialStrengthList", record, tblHeader);
				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			// Reached for non-XML storage or a country code with no steel branch.
			return null;
		}
		#endregion

		#region Reinforcement
		/// <summary>
		/// Builds a reinforcement material for four country codes. Numeric columns use
		/// TryParseNumber, and enum-typed properties come from text columns.
		/// </summary>
		internal static IMprlElement ParseReinforcement(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.EN1992_1_1_2005)
			{
				var material = new MprlMaterialReinforcementECEN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				if (TryParseNumber("Epsuk", record, unitCoeff, tblHeader, ref value))
					material.Epsuk = value;
				if (TryParseNumber("Ftk", record, unitCoeff, tblHeader, ref value))
					material.Ftk = value;
				if (TryParseNumber("Fyk", record, unitCoeff, tblHeader, ref value))
					material.Fyk = value;
				if (TryParseNumber("CoeffFtkByFyk", record, unitCoeff, tblHeader, ref value))
					material.CoeffFtkByFyk = value;
				// Enum.TryParse accepts a member name or a numeric string and is case-sensitive
				// here. On failure, including an empty or missing column, the property is left
				// unassigned and keeps its class default.
				var reinfClass = ReinfClass.A;
				if (Enum.TryParse(GetStringValue("Class", record, tblHeader), out reinfClass))
					material.Class = reinfClass;
				var reinfType = ReinfType.Wire;
				if (Enum.TryParse(GetStringValue("Type", record, tblHeader), out reinfType))
					material.Type = reinfType;
				var reinfFabrication = ReinfFabrication.Hot_rolled;
				if (Enum.TryParse(GetStringValue("Fabrication", record, tblHeader), out reinfFabrication))
					material.Fabrication = reinfFabrication;
				var reinfDiagramType = ReinfDiagramType.Bilinear;
				if (Enum.TryParse(GetStringValue("DiagramType", record, tblHeader), out reinfDiagramType))
					material.DiagramType = reinfDiagramType;
				var reinfBarSurface = ReinfBarSurface.Smooth;
				if (Enum.TryParse(GetStringValue("BarSurface", record, tblHeader), out reinfBarSurface))
					material.BarSurface = reinfBarSurface;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.SIA262_2013_SWITZERLAND)
			{
				// The SIA reinforcement reads Fsk and CoeffFtkByFsk in place of Fyk, plus the
				// design strain Epsud. Its enum columns use the SIA-specific enum types.
				var material = new MprlMaterialReinforcementSIA();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Epsuk", record, unitCoeff, tblHeader, ref value))
					material.Epsuk = value;
				if (TryParseNumber("Epsud", record, unitCoeff, tblHeader, ref value))
					material.Epsud = value;
				if (TryParseNumber("Ftk", record, unitCoeff, tblHeader, ref value))
					material.Ftk = value;
				if (TryParseNumber("Fsk", record, unitCoeff, tblHeader, ref value))
					material.Fsk = value;
				if (TryParseNumber("CoeffFtkByFsk", record, unitCoeff, tblHeader, ref value))
					material.CoeffFtkByFsk = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				// Class, Type and Fabrication parse into the SIA enum types, while DiagramType and
				// BarSurface share the general enums with the Eurocode branch.
				var reinfClassSIA = ReinfClassSIA.A;
				if (Enum.TryParse(GetStringValue("Class", record, tblHeader), out reinfClassSIA))
					material.Class = reinfClassSIA;
				var reinfTypeSIA = ReinfTypeSIA.Wire;
				if (Enum.TryParse(GetStringValue("Type", record, tblHeader), out reinfTypeSIA))
					material.Type = reinfTypeSIA;
				var reinfFabricationSIA = ReinfFabricationSIA.Natural_hard;
				if (Enum.TryParse(GetStringValue("Fabrication", record, tblHeader), out reinfFabricationSIA))
					material.Fabrication = reinfFabricationSIA;
				var reinfDiagramType = ReinfDiagramType.Bilinear;
				if (Enum.TryParse(GetStringValue("DiagramType", record, tblHeader), out reinfDiagramType))
					material.DiagramType = reinfDiagramType;
				var reinfBarSurface = ReinfBarSurface.Smooth;
				if (Enum.TryParse(GetStringValue("BarSurface", record, tblHeader), out reinfBarSurface))
					material.BarSurface = reinfBarSurface;
				
				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.CAN_CSA_3_1_2014_CANADA)
			{
				// The GFRP reinforcement reads no enum columns. The lookup needs the header text
				// Epsu f,ULS exactly, including the comma and space.
				var material = new MprlMaterialReinforcementGFRP();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Epsu f,ULS", record, unitCoeff, tblHeader, ref value))
					material.EpsufULS = value;
				if (TryParseNumber("ffk0", record, unitCoeff, tblHeader, ref value))
					material.Ffk0 = value;
				if (TryParseNumber("ffk", record, unitCoeff, tblHeader, ref value))
					material.Ffk = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.ACI_318_11_AMERICA)
			{
				// The ACI reinforcement reads Epssu, Fy and Fu with capitalised names, unlike the
				// lowercase steel columns.
				var material = new MprlMaterialReinforcementACI();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Epssu", record, unitCoeff, tblHeader, ref value))
					material.Epssu = value;
				if (TryParseNumber("Fy", record, unitCoeff, tblHeader, ref value))
					material.Fy = value;
				if (TryParseNumber("Fu", record, unitCoeff, tblHeader, ref value))
					material.Fu = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				material.UniqueElementId = guid;
				
				return material;
			}

			// Reached for non-XML storage or a country code with no reinforcement branch.
			return null;
		}
		#endregion
		#region BoltGrade
		/// <summary>
		/// Builds a bolt grade for XML storage whatever the country code. The code is stored on the
		/// element instead of selecting a class.
		/// </summary>
		internal static IMprlElement ParseBoltGrade(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			if (storage.StorageType == StorageManager.StorageType.Xml)
			{
				var material = new MaterialBoltGrade();
				// The element actually filled and returned is the Hong Kong bolt-grade class.
				material = new MaterialBoltGradeHKG();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
				if (TryParseNumber("Fub", record, unitCoeff, tblHeader, ref value))
					material.Fub = value;
				if (TryParseNumber("Fyb", record, unitCoeff, tblHeader, ref value))
					material.Fyb = value;
				if (TryParseNumber("Elongation", record, unitCoeff, tblHeader, ref value))
					material.Elongation = value;
				// The ps, pbb and pt columns are read only when the object implements
				// IMprlMaterialBoltGradeHKG.
				var boltHKG = material as IMprlMaterialBoltGradeHKG;
				if (boltHKG != null)
				{
					if (TryParseNumber("ps", record, unitCoeff, tblHeader, ref value))
						boltHKG.Ps = value;
					if (TryParseNumber("pbb", record, unitCoeff, tblHeader, ref value))
						boltHKG.Pbb = value;
					if (TryParseNumber("pt", record, unitCoeff, tblHeader, ref value))
						boltHKG.Pt = value;
				}

				material.Name = name;
				material.UniqueElementId = guid;
				// Unlike the concrete and steel parsers, this element records the country code it
				// was imported under.
				material.CountryCode = countryCode;
				
				return material;
			}

			return null;
		}
		#endregion

		#region Timber
		/// <summary>
		/// Builds a timber material for XML storage with one class for all country codes. The code
		/// is stored on the element.
		/// </summary>
		internal static IMprlElement ParseTimber(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			if (storage.StorageType == StorageManager.StorageType.Xml)
			{
				var material = new MprlMaterialTimber();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;
                // The six strength columns are optional. Each assigns its property only when
                // present.
                if (TryParseNumber("Ft", record, unitCoeff, tblHeader, ref value))
					material.Ft = value;
				if (TryParseNumber("Ft90", record, unitCoeff, tblHeader, ref value))
					material.Ft90 = value;
				if (TryParseNumber("Fc", record, unitCoeff, tblHeader, ref value))
					material.Fc = value;
				if (TryParseNumber("Fc90", record, unitCoeff, tblHeader, ref value))
					material.Fc90 = value;
                if (TryParseNumber("Fm", record, unitCoeff, tblHeader, ref value))
					material.Fm = value;
                if (TryParseNumber("Fv", record, unitCoeff, tblHeader, ref value))
					material.Fv = value;

                material.Name = name;
				material.UniqueElementId = guid;
				// Stores the import country code, since the class itself does not vary by code.
				material.CountryCode = countryCode;
				
				return material;
			}

			return null;
		}
		#endregion

		#region SteelStrand
		/// <summary>
		/// Builds a prestressing strand material for the Eurocode, SIA or ACI country code.
		/// Enum-typed properties are read as numbers and cast.
		/// </summary>
		internal static IMprlElement ParseSteelStrand(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.EN1992_1_1_2005)
			{
				var material = new MprlSteelStrandsECEN();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				if (TryParseNumber("Epsuk", record, unitCoeff, tblHeader, ref value))
					material.Epsuk = value;
				if (TryParseNumber("Agt", record, unitCoeff, tblHeader, ref value))
					material.Agt = value;
				if (TryParseNumber("Area", record, unitCoeff, tblHeader, ref value))
					material.Area = value;
				// CalculateDependentValues is set to true only in this Eurocode branch, between
				// the Area and DiagramType reads.
				material.CalculateDependentValues = true;
				// Enum columns hold the numeric member value. The parsed number is first
				// multiplied by the column's unit coefficient, then the cast truncates toward
				// zero, so 2.9 becomes member 2.
				if (TryParseNumber("DiagramType", record, unitCoeff, tblHeader, ref value))
					material.DiagramType = (ReinfDiagramType)value;
				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					material.Diameter = value;
				if (TryParseNumber("Fm", record, unitCoeff, tblHeader, ref value))
					material.Fm = value;
				if (TryParseNumber("Fp01", record, unitCoeff, tblHeader, ref value))
					material.Fp01 = value;
				if (TryParseNumber("Fp01k", record, unitCoeff, tblHeader, ref value))
					material.Fp01k = value;
				if (TryParseNumber("Fpk", record, unitCoeff, tblHeader, ref value))
					material.Fpk = value;
				if (TryParseNumber("Fr", record, unitCoeff, tblHeader, ref value))
					material.Fr = value;
				// MaterialType is fixed to SteelStrand regardless of the record.
				material.MaterialType = MaterialType.SteelStrand;
				if (TryParseNumber("Type", record, unitCoeff, tblHeader, ref value))
					material.Type = (PrestressSteelType)value;
				// The cast to int truncates, so 7.0 becomes 7 and 6.99 becomes 6.
				if (TryParseNumber("NumberOfWires", record, unitCoeff, tblHeader, ref value))
					material.NumberOfWires = (int)value;
				// The ECEN ProductionType is named in full because an American ProductionType with
				// the same short name is also imported.
				if (TryParseNumber("Production", record, unitCoeff, tblHeader, ref value))
					material.Production = (GALVENO.StructModel.Libraries.Material.ECEN.ProductionType)value;
				if (TryParseNumber("RelaxationClass", record, unitCoeff, tblHeader, ref value))
					material.RelaxationClass = (RelaxationClassType)value;
				if (TryParseNumber("RelaxationTableType", record, unitCoeff, tblHeader, ref value))
					material.RelaxationTableType = (RelaxationTableECENType)value;
				if (TryParseNumber("SurfaceCharacteristic", record, unitCoeff, tblHeader, ref value))
					material.SurfaceCharacteristic = (SurfaceCharacteristicType)value;

				material.UniqueElementId = guid;
				
				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.SIA262_2013_SWITZERLAND)
			{
				// The SIA strand reads fewer strength columns (Fp01k and Fpk) and casts to
				// SIA-specific enum types.
				var material = new MprlSteelStrandsSIA();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				if (TryParseNumber("Epsuk", record, unitCoeff, tblHeader, ref value))
					material.Epsuk = value;
				if (TryParseNumber("Area", record, unitCoeff, tblHeader, ref value))
					material.Area = value;
				if (TryParseNumber("DiagramType", record, unitCoeff, tblHeader, ref value))
					material.DiagramType = (ReinfDiagramType)value;
				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					material.Diameter = value;
				if (TryParseNumber("Fp01k", record, unitCoeff, tblHeader, ref value))
					material.Fp01k = value;
				if (TryParseNumber("Fpk", record, unitCoeff, tblHeader, ref value))
					material.Fpk = value;
				material.MaterialType = MaterialType.SteelStrand;
				if (TryParseNumber("Type", record, unitCoeff, tblHeader, ref value))
					material.Type = (PrestressSteelTypeSIA)value;
				if (TryParseNumber("NumberOfWires", record, unitCoeff, tblHeader, ref value))
					material.NumberOfWires = (int)value;
				if (TryParseNumber("RelaxationTableType", record, unitCoeff, tblHeader, ref value))
					material.RelaxationTableType = (RelaxationTableSIAType)value;
				if (TryParseNumber("SurfaceCharacteristic", record, unitCoeff, tblHeader, ref value))
					material.SurfaceCharacteristic = (SurfaceCharacteristicTypeSIA)value;

				material.UniqueElementId = guid;

				return material;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && countryCode == CountryCode.ACI_318_11_AMERICA)
			{
				// The ACI strand reads Epspu, Fpy and Fpu, and casts to ACI-specific enums.
				var material = new MprlSteelStrandsACI();
				var value = 0.0;
				if (TryParseNumber("E", record, unitCoeff, tblHeader, ref value))
					material.E = value;
				if (TryParseNumber("G", record, unitCoeff, tblHeader, ref value))
					material.G = value;
				if (TryParseNumber("Poisson", record, unitCoeff, tblHeader, ref value))
					material.Poisson = value;
				if (TryParseNumber("SpecificHeat", record, unitCoeff, tblHeader, ref value))
					material.SpecificHeat = value;
				if (TryParseNumber("ThermalConductivity", record, unitCoeff, tblHeader, ref value))
					material.ThermalConductivity = value;
				if (TryParseNumber("ThermalExpansion", record, unitCoeff, tblHeader, ref value))
					material.ThermalExpansion = value;
				if (TryParseNumber("UnitMass", record, unitCoeff, tblHeader, ref value))
					material.UnitMass = value;

				material.Name = name;
				if (TryParseNumber("Epspu", record, unitCoeff, tblHeader, ref value))
					material.Epspu = value;
				if (TryParseNumber("Area", record, unitCoeff, tblHeader, ref value))
					material.Area = value;
				if (TryParseNumber("DiagramType", record, unitCoeff, tblHeader, ref value))
					material.DiagramType = (ReinfDiagramType)value;
				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					material.Diameter = value;
				if (TryParseNumber("Fpy", record, unitCoeff, tblHeader, ref value))
					material.Fpy = value;
				if (TryParseNumber("Fpu", record, unitCoeff, tblHeader, ref value))
					material.Fpu = value;
				material.MaterialType = MaterialType.SteelStrand;
				if (TryParseNumber("Type", record, unitCoeff, tblHeader, ref value))
					material.Type = (PrestressSteelTypeACI)value;
				if (TryParseNumber("NumberOfWires", record, unitCoeff, tblHeader, ref value))
					material.NumberOfWires = (int)value;
				// This branch uses the American ProductionType, the counterpart of the ECEN one
				// above.
				if (TryParseNumber("Production", record, unitCoeff, tblHeader, ref value))
					material.Production = (GALVENO.StructModel.Libraries.Material.American.ProductionType)value;
				if (TryParseNumber("RelaxationTableType", record, unitCoeff, tblHeader, ref value))
					material.RelaxationTableType = (RelaxationTableTypeACI)value;
				if (TryParseNumber("SurfaceCharacteristic", record, unitCoeff, tblHeader, ref value))
					material.SurfaceCharacteristic = (SurfaceCharacteristicTypeACI)value;

				material.UniqueElementId = guid;

				return material;
			}

			// Reached for non-XML storage or a country code with no strand branch.
			return null;
		}
		#endregion

		#region Fastener
		/// <summary>
		/// Builds a fastener chosen by fastenerType, not by country code. The country code is only
		/// stored on the element.
		/// </summary>
		internal static IMprlElement ParseFastener(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, FastenerType fastenerType, CountryCode countryCode)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);
			// Each branch needs XML storage and an exact fastener type. Any other combination
			// returns null at the end.
			if (storage.StorageType == StorageManager.StorageType.Xml && fastenerType == FastenerType.Bolt)
			{
				var element = new Bolt();
				var value = 0.0;
				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					element.Diameter = value;
				if (TryParseNumber("BoreHole", record, unitCoeff, tblHeader, ref value))
					element.BoreHole = value;
				if (TryParseNumber("BoltKeyDiameter", record, unitCoeff, tblHeader, ref value))
					element.BoltKeyDiameter = value;
				if (TryParseNumber("HeadDiameter", record, unitCoeff, tblHeader, ref value))
					element.HeadDiameter = value;
				if (TryParseNumber("DiagonalHeadDiameter", record, unitCoeff, tblHeader, ref value))
					element.DiagonalHeadDiameter = value;
				if (TryParseNumber("HeadHeight", record, unitCoeff, tblHeader, ref value))
					element.HeadHeight = value;
				// The Area column fills GrossCssArea.
				if (TryParseNumber("Area", record, unitCoeff, tblHeader, ref value))
					element.GrossCssArea = value;
				if (TryParseNumber("TensileStressArea", record, unitCoeff, tblHeader, ref value))
					element.TensileStressArea = value;

				element.Name = name;
				element.UniqueElementId = guid;
				element.CountryCode = countryCode;

				return element;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && fastenerType == FastenerType.Nut)
			{
				// A nut reads internal and external diameters, thickness and a nominal diameter.
				var element = new Nut();
				var value = 0.0;
				if (TryParseNumber("InternalDiameter", record, unitCoeff, tblHeader, ref value))
					element.InternalDiameter = value;
				if (TryParseNumber("ExternalDiameter", record, unitCoeff, tblHeader, ref value))
					element.ExternalDiameter = value;
				if (TryParseNumber("Thickness", record, unitCoeff, tblHeader, ref value))
					element.Thickness = value;
				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					element.Diameter = value;

				element.Name = name;
				element.UniqueElementId = guid;
				element.CountryCode = countryCode;

				return element;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && fastenerType == FastenerType.Washer)
			{
				// A washer reads only its diameters and thickness.
				var element = new Washer();
				var value = 0.0;
				if (TryParseNumber("InternalDiameter", record, unitCoeff, tblHeader, ref value))
					element.InternalDiameter = value;
				if (TryParseNumber("ExternalDiameter", record, unitCoeff, tblHeader, ref value))
					element.ExternalDiameter = value;
				if (TryParseNumber("Thickness", record, unitCoeff, tblHeader, ref value))
					element.Thickness = value;

				element.Name = name;
				element.UniqueElementId = guid;
				element.CountryCode = countryCode;

				return element;
			}

			else if (storage.StorageType == StorageManager.StorageType.Xml && fastenerType == FastenerType.BoltAssembly)
			{
				// A bolt assembly mixes required text columns with optional numeric ones. A
				// missing or malformed BoltGradeID, BoltGradeTableID, WasherAtHead, WasherAtNut or
				// Preloaded column throws, while a missing numeric column just leaves its default.
				var element = new BoltAssembly();

				// GetStringValue returns an empty string for a missing column, and Guid.Parse
				// throws a FormatException on it. These two IDs are therefore mandatory in the
				// record.
				element.BoltGradeID = Guid.Parse(GetStringValue("BoltGradeID", record, tblHeader));
				element.BoltGradeTableID = Guid.Parse(GetStringValue("BoltGradeTableID", record, tblHeader));
				// bool.Parse accepts true or false in any letter case, with surrounding
				// whitespace. Any other text, including an empty cell, throws.
				element.WasherAtHeat = bool.Parse(GetStringValue("WasherAtHead", record, tblHeader));
				element.WasherAtNut = bool.Parse(GetStringValue("WasherAtNut", record, tblHeader));
				var value = 0.0;
				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					element.Diameter = value;
				if (TryParseNumber("BoreHole", record, unitCoeff, tblHeader, ref value))
					element.BoreHole = value;
				if (TryParseNumber("HeadDiameter", record, unitCoeff, tblHeader, ref value))
					element.HeadDiameter = value;
				if (TryParseNumber("DiagonalHeadDiameter", record, unitCoeff, tblHeader, ref value))
					element.DiagonalHeadDiameter = value;
				if (TryParseNumber("HeadHeight", record, unitCoeff, tblHeader, ref value))
					element.HeadHeight = value;
				if (TryParseNumber("Area", record, unitCoeff, tblHeader, ref value))
					element.GrossCssArea = value;
				if (TryParseNumber("TensileStressArea", record, unitCoeff, tblHeader, ref value))
					element.TensileStressArea = value;
				if (TryParseNumber("NutThickness", record, unitCoeff, tblHeader, ref value))
					element.NutThickness = value;
				if (TryParseNumber("WasherThickness", record, unitCoeff, tblHeader, ref value))
					element.WasherThickness = value;
				// Preloaded is parsed after the numeric columns but is equally mandatory.
				element.Preloaded = bool.Parse(GetStringValue("Preloaded", record, tblHeader));
				element.CountryCode = countryCode;

				element.Name = name;
				element.UniqueElementId = guid;

				return element;
			}
			else if (storage.StorageType == StorageManager.StorageType.Xml && fastenerType == FastenerType.Pin)
			{
				// A pin reads diameters and cap dimensions. Only the PinCap flag column is
				// mandatory.
				var element = new Pin();
				var value = 0.0;

				if (TryParseNumber("Diameter", record, unitCoeff, tblHeader, ref value))
					element.Diameter = value;
				if (TryParseNumber("HoleDiameter", record, unitCoeff, tblHeader, ref value))
					element.HoleDiameter = value;
				// The PinCap column must hold true or false; a missing column throws before the
				// cap dimensions are read.
				element.HasPinCap = bool.Parse(GetStringValue("PinCap", record, tblHeader));
				if (TryParseNumber("PinCapDiameter", record, unitCoeff, tblHeader, ref value))
					element.PinCapDiameter = value;
				if (TryParseNumber("PinCapThickness", record, unitCoeff, tblHeader, ref value))
					element.PinCapThickness = value;
				if (TryParseNumber("PinOverlap", record, unitCoeff, tblHeader, ref value))
					element.PinOverlap = value;

				element.Name = name;
				element.UniqueElementId = guid;
				element.CountryCode = countryCode;

				return element;
			}

			return null;
		}
		#endregion

		#region PlateThickness
		/// <summary>
		/// Builds a plate-thickness element for XML storage from a single Thickness column, tagged
		/// with the caller's unit system.
		/// </summary>
		internal static IMprlElement ParsePlateThickness(IStorage storage, string[] record, double[] unitCoeff, string[] tblHeader, EUnitSystem unitSystem)
		{
			Guid guid;
			if (record[1] != string.Empty)
				guid = Guid.Parse(ExtractStringValue(record[1]));
			else
				guid = Guid.NewGuid();

			var name = ExtractStringValue(record[0]);

			if (storage.StorageType == StorageManager.StorageType.Xml)
			{
				var element = new SteelPlateThickness();

				var value = 0.0;
				if (TryParseNumber("Thickness", record, unitCoeff, tblHeader, ref value))
					element.Thickness = value;

				element.Name = name;
				// The unit system comes from the caller, not from the record.
				element.UnitSystem = unitSystem;
				element.UniqueElementId = guid;

				return element;
			}

			return null;
		}
		#endregion
	}
}
