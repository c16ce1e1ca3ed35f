/*
 * Five options; NoSetting comes first, so it is the default value.
 */
using GALVENO.Services.Concrete.ReinforcedSection;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public enum DimLineBarsTypes { NoSetting, AnyDimLines, Standard, Stationing, PositionsYZ }
}
