/*
 * Enumerates four torsion methods: AllTorsionStirrups, OriginalCss, UserCss and SelectedLongBars.
 */
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.MemberData.Concrete {
    public enum TorsionMethod {
        AllTorsionStirrups,
        OriginalCss,
        UserCss,
        SelectedLongBars
    }
}
