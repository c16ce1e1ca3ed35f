using GALVENO.Geometry3D;

using SyneLin.Connections;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// One cut of a beam; the beam applies its cuts in list order.
    /// </summary>
    public interface ICut
    {
        /// <summary>
        /// Cutting plane and cutting direction
        /// </summary>
        Plane3D CuttingPlane { get; set; }

        /// <summary>
        /// Cut parameters
        /// </summary>
        ICutBeamByBeamParam Parameter { get; set; }
    }
}
