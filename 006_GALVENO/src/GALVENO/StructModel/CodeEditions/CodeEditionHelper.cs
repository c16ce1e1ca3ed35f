using System.Collections.Generic;
using System.Linq;
using SyneLin.WsLibCssService;

namespace GALVENO.StructModel.CodeEditions;

/// <summary>
/// Helper class for code editions.
/// </summary>
public static partial class CodeEditionHelper
{
    /// <summary>
    /// Gets all available steel code editions.
    /// Empty list if there are no code editions.
    /// </summary>
    /// <param name="codeType">Specified code type.</param>
    /// <returns>All available steel code editions.</returns>
    public static IEnumerable<SteelCodeEdition> GetSteelCodeEditions(CodeType codeType)
    {
        // Code types not listed get an empty sequence, which validation reads as "only None is
        // valid".
        return codeType switch
        {
            CodeType.CodeAmerican => GetSteelCodeEditionsAmerican(),
            CodeType.CodeCanadian => GetSteelCodeEditionsCanadian(),
            CodeType.CodeEurope => GetSteelCodeEditionsEuropean(),
            _ => [],
        };
    }
    private static IEnumerable<SteelCodeEdition> GetSteelCodeEditionsCanadian()
    {
        // The order here sets the order of the list, newest edition first.
        return new[]
        {
            SteelCodeEdition.CSA_S16_19,
            SteelCodeEdition.CSA_S16_14
        };
    }

    private static IEnumerable<SteelCodeEdition> GetSteelCodeEditionsEuropean()
    {
        return new[]
        {
            SteelCodeEdition.EN_1993_1_8_2005,
            SteelCodeEdition.EN_1993_1_8_2024
        };
    }

    /// <summary>
    /// Gets all available concrete code editions.
    /// Empty list if there are no code editions.
    /// </summary>
    /// <param name="codeType">Specified code type.</param>
    /// <returns>All available concrete code editions.</returns>
    public static IEnumerable<ConcreteCodeEdition> GetConcreteCodeEditions(CodeType codeType)
    {
        // Only the American code has concrete editions. Even though European concrete labels exist
        // below, no code type offers them here.
        return codeType == CodeType.CodeAmerican
             ? GetConcreteCodeEditionsAmerican()
             : [];
    }

    /// <summary>
    /// Gets label for specified code edition.
    /// </summary>
    /// <param name="codeEdition">Specified code edition.</param>
    /// <returns>Label.</returns>
    public static string GetCodeEditionLabel(SteelCodeEdition codeEdition)
    {
        // Editions without a label give an empty string, which GetDesignCodeSpecification then
        // drops.
        return codeEdition switch
        {
            SteelCodeEdition.AISC_360_10_ASD => CodeEditionLabel.AISC_360_10_ASD,
            SteelCodeEdition.AISC_360_10_LRFD => CodeEditionLabel.AISC_360_10_LRFD,
            SteelCodeEdition.AISC_360_16_ASD => CodeEditionLabel.AISC_360_16_ASD,
            SteelCodeEdition.AISC_360_16_LRFD => CodeEditionLabel.AISC_360_16_LRFD,
            SteelCodeEdition.AISC_360_22_ASD => CodeEditionLabel.AISC_360_22_ASD,
            SteelCodeEdition.AISC_360_22_LRFD => CodeEditionLabel.AISC_360_22_LRFD,
            SteelCodeEdition.CSA_S16_14 => CodeEditionLabel.CSA_S16_14,
            SteelCodeEdition.CSA_S16_19 => CodeEditionLabel.CSA_S16_19,
            SteelCodeEdition.EN_1993_1_8_2005 => CodeEditionLabel.EN_1993_1_8_2005,
            SteelCodeEdition.EN_1993_1_8_2024 => CodeEditionLabel.EN_1993_1_8_2024,
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Gets label for specified code edition.
    /// </summary>
    /// <param name="codeEdition">Specified code edition.</param>
    /// <returns>Label.</returns>
    public static string GetCodeEditionLabel(ConcreteCodeEdition codeEdition)
    {
        return codeEdition switch
        {
            ConcreteCodeEdition.AmericanACI_318_14 => CodeEditionLabel.ACI_318_14,
            ConcreteCodeEdition.AmericanACI_318_19 => CodeEditionLabel.ACI_318_19,
            ConcreteCodeEdition.AmericanACI_318_25 => CodeEditionLabel.ACI_318_25,
            ConcreteCodeEdition.EN_1992_1_1_2004 => CodeEditionLabel.EN_1992_1_1_2004,
            ConcreteCodeEdition.EN_1992_1_1_2023 => CodeEditionLabel.EN_1992_1_1_2023,
            _ => string.Empty,
        };
    }

    /// <summary>
    /// Gets the design code specification label (steel and concrete edition labels joined by " / ").
    /// Falls back to the code name if no code editions are set.
    /// </summary>
    /// <param name="codeEditionData">Code edition data.</param>
    /// <param name="codeType">Code type, used as fallback when no code editions are set.</param>
    /// <returns>Design code specification label.</returns>
    public static string GetDesignCodeSpecification(ICodeEditionData codeEditionData, CodeType codeType)
    {
        // None is mapped to null so it is filtered out along with empty labels.
        string steelCodeEdition = codeEditionData.SteelEdition != SteelCodeEdition.None
             ? GetCodeEditionLabel(codeEditionData.SteelEdition)
             : null;
        string concreteCodeEdition = codeEditionData.ConcreteEdition != ConcreteCodeEdition.None
             ? GetCodeEditionLabel(codeEditionData.ConcreteEdition)
             : null;

        // For example, a steel label "A" and a concrete label "B" give "A / B". If only one is
        // set, it appears without the separator.
        string designCodeSpecification = string.Join(" / ", new[] { steelCodeEdition, concreteCodeEdition }
            .Where(label => !string.IsNullOrEmpty(label)));

        // Fallback to code name if no code edition is available.
        return string.IsNullOrEmpty(designCodeSpecification) ? codeType.GetCodeName() : designCodeSpecification;
    }
}
