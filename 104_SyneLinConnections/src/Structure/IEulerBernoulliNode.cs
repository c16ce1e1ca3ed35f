/*
 * Pairs a 3D position with a discontinuous connected beam and its beam properties.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
    public interface IEulerBernoulliNode
    {
        IConnectedBeam DiscontinuousPart { get; set; }

        IPoint3D Position { get; set; }

        IBeamProperties beamProperties { get; set; }
    }
}
