using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.Connections.PresentationLogic.Detailing;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ReportTools;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Data;

namespace PrideZa.Connections.PresentationLogic.Formulas
{
	/// <summary>
	/// The generator of formulas in HTML.
	/// </summary>
	public abstract class FormulasGenerator : IFormulaStringUtil
	{
		/// <summary>
		/// Gets or sets the unit converter wrapper.
		/// </summary>
		/// <value>
		/// The unit converter wrapper.
		/// </value>
		public static IUnitConverterWrapper UnitConverterWrapper { get; set; }

		/// <summary>
		/// Generates the formulas into HTML.
		/// </summary>
		/// <param name="results">The result of a check.</param>
		/// <returns>The formulas in HTML</returns>
		public abstract String GetFormulas(IBaseCheckResData results);

		/// <summary>
		/// Must be set before InsertFailingInfoBeforeFormulas is called, since that method writes
		/// into its CalcDescription.
		/// </summary>
		public TexGenerator texGenerator { get; set; }

		/// <summary>
		/// Gets or sets the force unit.
		/// </summary>
		/// <value>
		/// The force unit.
		/// </value>
		public string ForceUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the moment unit.
		/// </summary>
		/// <value>
		/// The moment unit.
		/// </value>
		public string MomentUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the stress unit.
		/// </summary>
		/// <value>
		/// The stress unit.
		/// </value>
		public string StressUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the thickness unit.
		/// </summary>
		/// <value>
		/// The thickness unit.
		/// </value>
		public string ThicknessUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the length unit - in some cases it is the same as thickness unit
		/// </summary>
		public string LengthUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the length unit cubed
		/// </summary>
		public string Length3UnitStr { get; set; }

		/// <summary>
		/// Gets or sets the length unit 4-powered
		/// </summary>
		public string Length4UnitStr { get; set; }

		/// <summary>
		/// Gets or sets the area unit.
		/// </summary>
		/// <value>
		/// The area unit.
		/// </value>
		public string AreaUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the angle unit.
		/// </summary>
		/// <value>
		/// The angle unit.
		/// </value>
		public string AngleUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the force per length unit.
		/// </summary>
		/// <value>
		/// The force per length unit.
		/// </value>
		public string ForcePerLengthUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the temperature unit.
		/// </summary>
		/// <value>
		/// The temperature unit.
		/// </value>
		public string TemperatureUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the length unit used in geometry
		/// </summary>
		public string GeometryLengthUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the mass to volume density unit
		/// </summary>
		public string MassToVolumeUnitStr { get; set; }

		/// <summary>
		/// Gets or sets the short time unit
		/// </summary>
		public string ShortTimeUnitStr { get; set; }

		public CodeType CodeType { get; set; }

		public ResourceManager CodeReferenceManager { get; set; }

		public ICodeReferenceProvider CodeReferenceProvider { get; set; }

		/// <summary>
		/// The converter dictionary.
		/// </summary>
		public IDictionary<String, IValueConverter> converterDict = new Dictionary<string, IValueConverter>();

		/// <summary>
		/// Initializes the formula unit string.
		/// </summary>
		public void InitializeFormulaUnitStr()
		{
			ForceUnitStr = UnitConverterWrapper.ForceConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			MomentUnitStr = UnitConverterWrapper.BendMomentConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			StressUnitStr = UnitConverterWrapper.StressConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			ThicknessUnitStr = UnitConverterWrapper.ThicknessConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			LengthUnitStr = UnitConverterWrapper.LengthConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			Length3UnitStr = UnitConverterWrapper.ConverterLLL.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			Length4UnitStr = UnitConverterWrapper.ConverterLLLL.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			AreaUnitStr = UnitConverterWrapper.AreaConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			AngleUnitStr = UnitConverterWrapper.AngleConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			ForcePerLengthUnitStr = UnitConverterWrapper.F_LConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			TemperatureUnitStr = UnitConverterWrapper.TemperatureConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			GeometryLengthUnitStr = UnitConverterWrapper.GeometryLengthConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			MassToVolumeUnitStr = UnitConverterWrapper.MassToVolumeConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
			ShortTimeUnitStr = UnitConverterWrapper.ShortTimeConverter.Convert(1.0, typeof(String), "htmlSign", GetCultureInfo())?.ToString();
		}

		/// <summary>
		/// Numbers and unit labels follow the current thread's culture, such as its decimal
		/// separator.
		/// </summary>
		private static CultureInfo GetCultureInfo()
		{
			return Thread.CurrentThread.CurrentCulture;
		}

		/// <summary>
		/// Gets value in a string.
		/// </summary>
		/// <param name="value">The value that needs to be converted.</param>
		/// <param name="converterType">Type of the converter.</param>
		/// <returns>Double number in a string.</returns>
		public String ToStr(double value, ConverterType converterType)
		{
			IValueConverter currentConverter = null;
			switch (converterType)
			{
				case ConverterType.Thickness:
					currentConverter = UnitConverterWrapper.ThicknessConverter;
					break;

				case ConverterType.Length:
					currentConverter = UnitConverterWrapper.LengthConverter;
					break;

				case ConverterType.LengthLengthLength:
					currentConverter = UnitConverterWrapper.ConverterLLL;
					break;

				case ConverterType.LengthLengthLengthLength:
					currentConverter = UnitConverterWrapper.ConverterLLLL;
					break;

				case ConverterType.Area:
					currentConverter = UnitConverterWrapper.AreaConverter;
					break;

				case ConverterType.Angle:
					currentConverter = UnitConverterWrapper.AngleConverter;
					break;

				case ConverterType.Force:
					currentConverter = UnitConverterWrapper.ForceConverter;
					break;

				case ConverterType.Moment:
					currentConverter = UnitConverterWrapper.BendMomentConverter;
					break;

				case ConverterType.Stress:
					currentConverter = UnitConverterWrapper.StressConverter;
					break;

				case ConverterType.ForcePerLength:
					currentConverter = UnitConverterWrapper.F_LConverter;
					break;

				case ConverterType.Coefficient:
					currentConverter = UnitConverterWrapper.CoeffConverter;
					break;

				case ConverterType.Temperature:
					currentConverter = UnitConverterWrapper.TemperatureConverter;
					break;

				case ConverterType.GeometryLength:
					currentConverter = UnitConverterWrapper.GeometryLengthConverter;
					break;

				case ConverterType.MassToVolumeDensity:
					currentConverter = UnitConverterWrapper.MassToVolumeConverter;
					break;

				case ConverterType.ShortTime:
					currentConverter = UnitConverterWrapper.ShortTimeConverter;
					break;

				case ConverterType.ConverterFactor:
					return value.ToString();

				default:
					currentConverter = null;
					break;
			}

			if (currentConverter != null)
				return ResultsConverter(currentConverter, value);

			return null;
		}

		/// <summary>
		/// Gets the value in a string.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="rounding">if set to <c>true</c> we want to round the results. Otherwise the result string contains all available precission.</param>
		/// <returns>Double number in a string.</returns>
		public string ToStr(double value, bool rounding = true)
		{
			// Without rounding, the value is formatted in the current culture with full precision.
			if (!rounding)
				return value.ToString(GetCultureInfo());

			// Whole numbers keep one decimal, so 3 becomes "3.0".
			if (value == (int)value)
				return value.ToString("F1", GetCultureInfo());

			// Rounds to two decimals and then drops trailing zeros, so 2.50 becomes "2.5". The
			// cast check above means a value like 2.001 gives "2." here.
			return value.ToString("F2", GetCultureInfo()).TrimEnd('0');
		}

		/// <summary>
		/// Results the converter.
		/// </summary>
		/// <param name="currentConverter">The current converter.</param>
		/// <param name="value">The value.</param>
		/// <returns>Converting result.</returns>
		public static String ResultsConverter(IValueConverter currentConverter, double value)
		{
			// A null parameter requests a value-only conversion, as opposed to the "htmlSign" unit
			// label.
			return currentConverter.Convert(value, typeof(String), null, GetCultureInfo()).ToString();
		}

		/// <summary>
		/// Checks if the selected unit is metric or imperial.
		/// </summary>
		/// <returns>Value indicating if metric units are selected.</returns>
		public static bool AreUnitsMetric()
		{
			double refLen;
			Double.TryParse(ResultsConverter(UnitConverterWrapper.LengthConverter, 1), out refLen);

			int lengthIdentifier;
			if (Int32.TryParse(Math.Log10(refLen).ToString(), out lengthIdentifier))
				return true; // 10, 1000 -> returns value != 0; can be converted to integer
			else
				return false; // 1 (inch), 12 (ft) -> returns value= 0; cannot be converted to integer
		}

		/// <summary>
		/// Returns the formula block with only one Header. It is used for informational messages in Equations Tab.
		/// </summary>
		/// <param name="title"> Message (string) that will be in the Formulas Block Header </param>
		/// <param name="message"> The information message (string) that will replace the formulas </param>
		/// <param name="reference"> The html anchor for the reference string </param>
		/// <returns> The final formulas block (string) </returns>
		protected string GetFormulasInfoMessage(string title, string message, string reference = null)
		{
			FormulasBlock formulas = new FormulasBlock();
			formulas.NewHeader(title, reference);
			formulas.NewBlankLine();
			// The message is wrapped in a span and stands in place of the formulas.
			formulas.NewPlainHtml(message, false, EquationPart.PlainHTML, "span");
			formulas.GetExplanations();
			formulas.NewBlankLine();

			return formulas.GetFormulasBlock();
		}

		/// <summary>
		/// Insert the information with the cause of the error before the Equations Tab
		/// </summary>
		/// <param name="failingInfo"> The information (List) that will be in the Equation Tab </param>
		protected void InsertFailingInfoBeforeFormulas(List<string> failingInfo)
		{
			FormulasBlock formulas = new FormulasBlock();
			foreach (string failing in failingInfo)
			{
				formulas.NewPlainHtml(failing, false, EquationPart.PlainHTML, "div");
				formulas.NewBlankLine();
			}
			// Inserted at position 0, so the messages appear above any description already
			// generated.
			texGenerator.CalcDescription.Insert(0, formulas.GetFormulasBlock());
		}

		/// <summary>
		/// Gets the code reference string for the key
		/// </summary>
		/// <param name="codeReferenceKey">key</param>
		/// <returns>code reference string</returns>
		public string GetCodeReferenceString(String codeReferenceKey, params string[] translatedSpecifications)
		{
			return CodeReferencesHelper.GetCodeReferenceString(CodeReferenceManager, codeReferenceKey, translatedSpecifications);
		}

		/// <summary>
		/// When the key is empty, only the explanation is returned, without a trailing space.
		/// </summary>
		public string GetExplanationWithCodeReference(string explanation, string codeReferenceKey, params string[] translatedSpecifications)
		{
			if (!string.IsNullOrEmpty(codeReferenceKey))
			{
				return explanation + " " + GetCodeReferenceString(codeReferenceKey, translatedSpecifications);
			}

			return explanation;
		}

		public string GetExplanationSupplementedByCodeReference(string explanation, string codeReference)
		{
			// Appends an already resolved reference with no resource lookup. The separating space
			// is added even when the reference is empty.
			return explanation + " " + codeReference;
		}

		protected IDetailingCodeReference InitializeDetailingCodeReference()
		{
			return new DetailingCodeReference(CodeType, CodeReferenceManager, CodeReferenceProvider);
		}
	}
}
