/*
 * Read-write contract for one headed stud grade: a Name plus six double values, all settable by
 * implementers.
 */
namespace GALVENO.MPRL.MprlModel_v2.Material.Other
{
    public interface IMprlMaterialHeadedStudGrade
    {
        double Fub { get; set; }
        double Fyb { get; set; }
        double Elongation { get; set; }
        double Ps { get; set; }
        double Pbb { get; set; }
        double Pt { get; set; }
        string Name { get; set; }
    }
}
