using System.Runtime.InteropServices;

namespace GALVENO.Analysis
{
    /// <summary>
    /// Internal forces of a section: axial force, shear forces and moments.
    /// </summary>
    [ComVisible(true)]
    public interface IInternalForce
    {
        double N { get; set; }
        double Qy { get; set; }
        double Qz { get; set; }
        double Mx { get; set; }
        double My { get; set; }
        double Mz { get; set; }
    }

    /// <summary>
    /// Internal stress in a 3D body.
    /// </summary>
    public interface IInternalStress
    {
    }

    /// <summary>
    /// Plane of deformation of a section (strain in the origin and its gradients).
    /// </summary>
    public interface IPlaneDeformation
    {
        double EpsX { get; set; }
        double EpsY { get; set; }
        double EpsZ { get; set; }
    }
}
