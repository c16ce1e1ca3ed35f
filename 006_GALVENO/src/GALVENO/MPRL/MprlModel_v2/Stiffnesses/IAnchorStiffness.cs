/*
 * Read-write contract of eight doubles, a T group and an S group of four each, which
 * BoltAssemblyMprlSimple implements with auto-properties.
 */
using GALVENO.MPRL.MprlModel_v2.Stiffnesses;

namespace GALVENO.MPRL.MprlModel_v2.Stiffnesses
{
    public interface IAnchorStiffness
    {
        double KT { get; set; }
        double FLT { get; set; }
        double KTN { get; set; }
        double ULT { get; set; }
        double KS { get; set; }
        double FLS { get; set; }
        double KSN { get; set; }
        double ULS { get; set; }
    }
}
