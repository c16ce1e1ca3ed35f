using System;
using PrideZa;
using GALVENO.DataModel;
using SyneLin.WsLibCssService;

namespace GALVENO.StructModel.CodeEditions;

/// <summary>
/// Code edition data migrator (versioning in SXS files).
/// </summary>
public static class CodeEditionDataMigrator
{
    /// <summary>
    /// For version 33, create a code edition data from a project info.
    /// </summary>
    public static CodeEditionData CreateCodeEditionDataForVersion33(ProjectInfo projectInfo)
    {
        // The defaults are kept unless the country is USA and a design subcode is set.
        var codeEditionData = CodeEditionData.GetDefault(projectInfo.CountryCode.ToCodeType());
        if (projectInfo.CountryCode == GALVENO.CountryCode.USA
            && projectInfo.DesignSubcode != AmericanSubcode.None)
        {
            // From version older than 29, design subcode is stored in project info, parse to new code edition data otherwise return default.
            codeEditionData.SteelEdition = GetSteelCodeEdition(projectInfo.DesignSubcode);
            return codeEditionData;
        }

        return codeEditionData;
    }

    /// <summary>
    /// For version 33, migrate a code edition data from a project info.
    /// </summary>
    public static void MigrateCodeEditionDataForVersion33(ProjectInfo projectInfo)
    {
        // Always replaces CodeEditionData with a fresh default. Only the steel edition carries
        // over, for USA and Canada, and concrete editions are not kept.
        var codeEditionData = CodeEditionData.GetDefault(projectInfo.CountryCode.ToCodeType());
        if (projectInfo.CountryCode == GALVENO.CountryCode.USA
            && projectInfo.CodeEditionData is CodeEditionDataAmerica codeEditionDataAmerica
            && codeEditionDataAmerica.SteelCodeEdition != AmericanSubcode.None)
        {
            // The American design subcode is parsed to the new code edition data.
            codeEditionData.SteelEdition = GetSteelCodeEdition(codeEditionDataAmerica.SteelCodeEdition);
        }
        else if (projectInfo.CountryCode == GALVENO.CountryCode.Canada
            && projectInfo.CodeEditionData is CodeEditionDataCanada codeEditionDataCanada)
        {
            // An unmapped Canadian edition makes GetSteelCodeEdition throw NotSupportedException,
            // which aborts the migration.
            codeEditionData.SteelEdition = GetSteelCodeEdition(codeEditionDataCanada.SteelCodeEdition);
        }

        projectInfo.CodeEditionData = codeEditionData;
    }

    /// <summary>
    /// Gets a steel code edition from the american subcode. Used for migration of old project info to new code editions.
    /// </summary>
    [Obsolete("Used only to convert deprecated data.")]
    public static SteelCodeEdition GetSteelCodeEdition(this AmericanSubcode subcode)
    {
        // AmericanSubcode.None is not mapped and throws, so callers check for None before calling.
        return subcode switch
        {
            AmericanSubcode.AISC_360_10_LRFD => SteelCodeEdition.AISC_360_10_LRFD,
            AmericanSubcode.AISC_360_10_ASD => SteelCodeEdition.AISC_360_10_ASD,
            AmericanSubcode.AISC_360_16_LRFD => SteelCodeEdition.AISC_360_16_LRFD,
            AmericanSubcode.AISC_360_16_ASD => SteelCodeEdition.AISC_360_16_ASD,
            AmericanSubcode.AISC_360_22_LRFD => SteelCodeEdition.AISC_360_22_LRFD,
            AmericanSubcode.AISC_360_22_ASD => SteelCodeEdition.AISC_360_22_ASD,
            _ => throw new NotSupportedException($"Unexpected {nameof(AmericanSubcode)} enum: {subcode}"),
        };
    }

    /// <summary>
    /// Gets a steel code edition from the canadian code edition. Used for migration of old project info to new code editions.
    /// </summary>
    [Obsolete("Used only to convert deprecated data.")]
    public static SteelCodeEdition GetSteelCodeEdition(CanadianCodeEdition codeEdition)
    {
        return codeEdition switch
        {
            CanadianCodeEdition.S16_14 => SteelCodeEdition.CSA_S16_14,
            CanadianCodeEdition.S16_19 => SteelCodeEdition.CSA_S16_19,
            _ => throw new NotSupportedException($"Unexpected {nameof(CanadianCodeEdition)} enum: {codeEdition}"),
        };
    }

    /// <summary>
    /// For version 35, migrate missing code edition data from a project info.
    /// </summary>
    public static void MigrateMissingCodeEditionDataForVersion35(ProjectInfo projectInfo)
    {
        // Must run before MigrateEuropeanSteelEditionForVersion35, which throws if CodeEditionData
        // is null.
        projectInfo.CodeEditionData = CodeEditionData.GetDefaultIfNull(projectInfo.CodeEditionData,
            projectInfo.CountryCode.ToCodeType());
    }

    /// <summary>
    /// Migrates European steel edition values to the default edition.
    /// Only normalizes values that are invalid for the current code type.
    /// </summary>
    public static void MigrateEuropeanSteelEditionForVersion35(ProjectInfo projectInfo)
    {
        var codeType = projectInfo.CountryCode.ToCodeType();
        if (codeType != CodeType.CodeEurope)
        {
            return;
        }

        var codeEditionData = projectInfo.CodeEditionData
            ?? throw new InvalidOperationException("CodeEditionData is expected to be initialized before this migration.");

        // A valid existing edition is kept, so running this again changes nothing.
        if (CodeEditionDataHelper.IsSteelEditionValid(codeEditionData.SteelEdition, codeType))
        {
            return;
        }

        codeEditionData.SteelEdition = CodeEditionData.GetDefault(codeType).SteelEdition;
    }
}
