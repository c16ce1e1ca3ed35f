/*
 * Read-write contract for three doubles and a DuctilityClassTypeAUS ductility class, N or L, of
 * reinforcement material.
 */
using GALVENO.StructModel.Libraries.Material.AUS;

namespace GALVENO.MPRL.MprlModel_v2.Material.AUS
{
    public interface IMprlMaterialReinforcementAUS
    {
        double Fsy { get; set; }
        double Fsu { get; set; }
        double EpsilonSu { get; set; }
        DuctilityClassTypeAUS DuctilityClass { get; set; }
    }
}
