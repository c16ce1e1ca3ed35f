using System.Collections.Generic;

namespace GALVENO.StructModel.CodeEditions;

/// <summary>
/// The American editions of <see cref="CodeEditionHelper"/>.
/// </summary>
public static partial class CodeEditionHelper
{
    private static IEnumerable<SteelCodeEdition> GetSteelCodeEditionsAmerican()
    {
        // Newest edition first, LRFD before ASD, as the Canadian list.
        return new[]
        {
            SteelCodeEdition.AISC_360_22_LRFD,
            SteelCodeEdition.AISC_360_22_ASD,
            SteelCodeEdition.AISC_360_16_LRFD,
            SteelCodeEdition.AISC_360_16_ASD,
            SteelCodeEdition.AISC_360_10_LRFD,
            SteelCodeEdition.AISC_360_10_ASD
        };
    }

    private static IEnumerable<ConcreteCodeEdition> GetConcreteCodeEditionsAmerican()
    {
        return new[]
        {
            ConcreteCodeEdition.ACI_318_25,
            ConcreteCodeEdition.ACI_318_19,
            ConcreteCodeEdition.ACI_318_14
        };
    }
}
