using System;
using System.Linq;
using PrideZa;
using SyneLin.WsLibCssService;

namespace GALVENO.StructModel.CodeEditions;

/// <summary>
/// Checks design-standard editions against the national code type and replaces those that do not
/// apply.
/// </summary>
public static class CodeEditionDataHelper
{
    /// <summary>
    /// Checks if the specified code type has a steel edition.
    /// </summary>
    /// <param name="codeType"></param>
    /// <returns>True if the code type has a steel edition.</returns>
    public static bool ExistsSteelEditionForCodeType(CodeType codeType)
    {
        // This list has to match the code types that CodeEditionHelper.GetSteelCodeEditions
        // handles, or the two will disagree.
        return codeType
            is CodeType.CodeAmerican
            or CodeType.CodeCanadian
            or CodeType.CodeEurope;
    }

    /// <summary>
    /// Checks if the specified code type has a concrete edition.
    /// </summary>
    /// <param name="codeType"></param>
    /// <returns>True if the code type has a concrete edition.</returns>
    public static bool ExistsConcreteEditionForCodeType(CodeType codeType)
    {
        return codeType is CodeType.CodeAmerican;
    }

    /// <summary>
    /// Checks if the specified code type has a steel or concrete edition.
    /// </summary>
    /// <param name="codeType"></param>
    /// <returns>True if the code type has a steel or concrete edition.</returns>
    public static bool ExistsSteelOrConcreteEditionForCodeType(CodeType codeType)
    {
        return ExistsSteelEditionForCodeType(codeType) || ExistsConcreteEditionForCodeType(codeType);
    }

    /// <summary>
    /// Checks a given code edition data (concrete and steel) against the used code.
    /// </summary>
    /// <param name="codeEditionData">Code edition data.</param>
    /// <param name="codeType">Used code.</param>
    /// <returns>True if both steel and concrete editions are valid for the used code; otherwise, false.</returns>
    public static bool AreValid(CodeEditionData codeEditionData, CodeType codeType)
    {
        // Both editions must pass. A code type that has no editions accepts only None for each
        // one.
        return IsSteelEditionValid(codeEditionData.SteelEdition, codeType)
            && IsConcreteEditionValid(codeEditionData.ConcreteEdition, codeType);
    }

    /// <summary>
    /// Returns given code edition data with all editions valid for the used code and default values for invalid editions.
    /// </summary>
    /// <param name="codeEditionData">Code edition data.</param>
    /// <param name="codeType">Used code.</param>
    /// <returns>Code edition data with valid editions.</returns>
    public static CodeEditionData GetValidOrDefault(ICodeEditionData codeEditionData, CodeType codeType)
    {
        // Starts from the code type's defaults and copies over each edition only if it is valid,
        // so a single invalid edition never discards the other.
        var validCodeEditionData = CodeEditionData.GetDefault(codeType);

        if (IsSteelEditionValid(codeEditionData.SteelEdition, codeType))
        {
            validCodeEditionData.SteelEdition = codeEditionData.SteelEdition;
        }

        if (IsConcreteEditionValid(codeEditionData.ConcreteEdition, codeType))
        {
            validCodeEditionData.ConcreteEdition = codeEditionData.ConcreteEdition;
        }

        return validCodeEditionData;
    }

    /// <summary>
    /// Checks if the steel edition is valid for the specified code type.
    /// </summary>
    /// <param name="steelCodeEdition">Steel code edition.</param>
    /// <param name="codeType">Code type.</param>
    /// <returns>True if the steel edition is valid for the code type; otherwise, false.</returns>
    public static bool IsSteelEditionValid(SteelCodeEdition steelCodeEdition, CodeType codeType)
    {
        // If the list is empty, None is the only valid value. Otherwise None is rejected unless
        // the list contains it.
        var steelEditions = CodeEditionHelper.GetSteelCodeEditions(codeType);

        // If there are no code editions, the code type has only "None" edition
        return steelEditions.Any()
             ? steelEditions.Contains(steelCodeEdition)
             : steelCodeEdition == SteelCodeEdition.None;
    }

    /// <summary>
    /// Checks if the concrete edition is valid for the specified code type.
    /// </summary>
    /// <param name="concreteCodeEdition">Concrete code edition.</param>
    /// <param name="codeType">Code type.</param>
    /// <returns>True if the concrete edition is valid for the code type; otherwise, false.</returns>
    public static bool IsConcreteEditionValid(ConcreteCodeEdition concreteCodeEdition, CodeType codeType)
    {
        var concreteEditions = CodeEditionHelper.GetConcreteCodeEditions(codeType);

        // If there are no code editions, the code type has only "None" edition
        return concreteEditions.Any()
             ? concreteEditions.Contains(concreteCodeEdition)
             : concreteCodeEdition == ConcreteCodeEdition.None;
    }

    /// <summary>
    /// Retrieves the default concrete code edition to be displayed in the GUI for the specified code type.
    /// </summary>
    /// <param name="codeType">Code type.</param>
    /// <returns>Default concrete code edition.</returns>
    public static ConcreteCodeEdition GetDefaultConcreteEditionForGUI(CodeType codeType)
    {
        // Every code type other than American gets None.
        return codeType == CodeType.CodeAmerican
             ? ConcreteCodeEdition.AmericanACI_318_25
             : ConcreteCodeEdition.None;
    }
}
