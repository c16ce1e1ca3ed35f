using System;

namespace GALVENO.Services.Concrete
{
    /// <summary>
    /// The internal force of a point of an interaction diagram: a normal force with its bending
    /// moments (its eccentricities are those of the internal force).
    /// </summary>
    [Serializable]
    public class EccentricNormalForce : GALVENO.Common.InternalForce
    {
    }

    /// <summary>
    /// The plane of deformation that belongs to a point of an interaction diagram.
    /// </summary>
    [Serializable]
    public class PlaneOfDeformation : GALVENO.Common.PlaneDeformation
    {
    }
}
