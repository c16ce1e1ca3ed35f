
/*
 * Chooses whether torsional stiffness uses the cracked or uncracked section.
 */
namespace GALVENO.Services.MemberData.Concrete {
    public enum TorsionalStiffnessType {
        CrackedCssInTorsion,
        UncrackedCssInTorsion
    }
}
