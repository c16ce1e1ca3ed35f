/*
 * Formatting contract for report formula text. It holds settable unit label strings for each
 * quantity kind and converts numbers to text. It also builds code-reference and explanation
 * strings, using a code reference provider that can be replaced through its setter.
 */
using SyneLin.Connections.Data;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;

namespace PrideZa.Connections.PresentationLogic.Formulas
{
    public interface IFormulaStringUtil
    {
        string ForceUnitStr { get; set; }
        string MomentUnitStr { get; set; }
        string StressUnitStr { get; set; }
        string LengthUnitStr { get; set; }
        string Length3UnitStr { get; set; }
        string Length4UnitStr { get; set; }
        string AreaUnitStr { get; set; }
        string AngleUnitStr { get; set; }
        string ForcePerLengthUnitStr { get; set; }
        string TemperatureUnitStr { get; set; }
        string GeometryLengthUnitStr { get; set; }
        string MassToVolumeUnitStr { get; set; }
        string ShortTimeUnitStr { get; set; }

        /// <summary>
        /// Rounding defaults to true; the overload below chooses formatting by ConverterType
        /// instead of a rounding flag.
        /// </summary>
        string ToStr(double value, bool rounding = true);

        string ToStr(double value, ConverterType converterType);

        /// <summary>
        /// translatedSpecifications is a params array, so callers may pass zero or more extra
        /// strings after the reference.
        /// </summary>
        string GetCodeReferenceString(string codeReferenceString, params string[] translatedSpecifications);
        string GetExplanationWithCodeReference(string explanationString, string codeReferenceString, params string[] translatedSpecifications);
        string GetExplanationSupplementedByCodeReference(string explanation, string codeReference);
        ICodeReferenceProvider CodeReferenceProvider { get; set; }
    }
}    
