using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Topology
{
    /// <summary>
    /// Topological member of the topological model
    /// </summary>
    public interface ITopologicalMember 
    {
        /// <summary>
        /// Id in the topology description
        /// </summary>
        int TopologicalId { get; set; }
        
        /// <summary>
        /// Angle used for ordering members around the main member.
        /// </summary>
        double Angle { get; }

        /// <summary>
        /// True when the member passes through the joint.
        /// </summary>
        bool IsContinuous { get; }

        /// <summary>
        /// Import to check that ray is stored from the member center direction!
        /// </summary>
        StraightLine Ray { get; }

        /// <summary>
        /// Related member as wrap
        /// </summary>
        IConnectedBeamPosition RelatedBeam { get; }

        /// <summary>
        /// Original ID in client database
        /// </summary>
        string OriginalModelId { get; set; }

        /// <summary>
        /// Name of the member inside the topology.
        /// </summary>
        string TopoMemberName { get; }
    }
}
