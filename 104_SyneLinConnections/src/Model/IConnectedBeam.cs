using System.Collections.Generic;

using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;

using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A beam segment entering the joint, carrying its cross-section, reference line, cuts and
    /// stub.
    /// </summary>
    public partial interface IConnectedBeam : ICompoundConnectionPart
    {
        /// <summary>
        /// The cross-section of the beam
        /// </summary>
        ICrossSection CrossSection { get; set; }

        /// <summary>
        /// Connection point
        /// </summary>
        IPoint3D ConnectionPoint { get; set; }

        /// <summary>
        /// Reference line of the beam segment
        /// </summary>
        IPolyLine3D ReferenceLine { get; set; }

        /// <summary>
        /// Compatibility with values in cbit80 dll!!!
        /// Used when a stub is created in CBIT80.
        /// </summary>
        double PositionOnRefLine { get; }

        /// <summary>
        /// Compatibility with values in cbit80 dll!!!
        /// </summary>
        double CalculatedPinPosition { get; set; }

        /// <summary>
        /// Execution list of cuts
        /// </summary>
        IList<ICut> Cuts { get; }

        /// <summary>
        /// Beam segment stub
        /// </summary>
        IBeamSegmentStub Stub { get; }

        /// <summary>
        /// Edges with auto supports if any
        /// </summary>
        IList<SupportedEdge> SupportedEdges { get; set; }

        /// <summary>
        /// The box enclosing the complete part but box is rotateded in LCS of the part
        /// </summary>
        ICircumscribedBox BoundingBoxInLcs { get; set; }
        /// <summary>
        /// One of the free, super beam, simple suported support types, if any
        /// </summary>
        BeamSegmentEndFlags StaticBehavior { get; }

        /// <summary>
        /// Indicates if the beam is part of a BearingCapacity project. It's Part of a beam creation rules (for example direction and connection rules are not applied)
        /// </summary>
        bool IsBearingMember { get; set; }

        /// <summary>
        /// Gets current ray of the beam
        /// </summary>
        /// <returns>Ray the beam is connected in</returns>
        StraightLine GetToConnectionDir();

        /// <summary>
        /// Creates BeamProperties for BearingCapacity project
        /// </summary>
        /// <returns>Beam properties</returns>
        IBeamProperties GetBeamProperties();

        /// <summary>
        /// Assigns the stub returned by Stub; the property has no setter, so this method is the
        /// only way to change it.
        /// </summary>
        void SetStub(IBeamSegmentStub stub);
        
        /// <summary>
        /// ID from database
        /// </summary>
        string OriginalModelId { get; set; }

        /// <summary>
        /// Ray is stored in opposite direction -> changed the RefLine.StartPoint with EndPoint in case that IsReverseOrientation = 0
        /// </summary>
        void ResetDirection();

        /// <summary>
        /// Represents the type of the beam
        /// </summary>
        BeamType BeamType { get; set; }

        /// <summary>
        /// Force that the beam is loaded from another model
        /// </summary>
        ForcesIn ForcesIn { get; set; }

        /// <summary>
        /// Position of the fulcrum of forces (for bearing capacity only)
        /// </summary>
        double ForcesAbsPosition { get; set; }

        /// <summary>
        /// Indicates, if the length of the beam should be modified to indicate stub
        /// </summary>
        bool IsAutomaticLength { get; set; }

        /// <summary>
        /// List of all physically modifying plates 
        /// </summary>
        IList<ISolidBlock> Solids { get; set; }

        /// <summary>
        /// List of all modifications done, needs to be recreated for all beams in perfect order...
        /// </summary>
        IList<SolidModification> ModificationSequence { get; set; }
    }
}
