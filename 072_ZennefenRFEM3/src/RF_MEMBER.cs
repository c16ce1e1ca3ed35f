using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_MEMBER_TYPE
    /// </summary>
    public enum RF_MEMBER_TYPE
    {
        /// <summary>
        /// Values are exchanged as integers with the native application and must not be renumbered.
        /// </summary>
        MT_BEAM = 0, //Beam
        /// <summary>
        /// Truss types differ only in whether bending moments and shear forces are transferred;
        /// both carry axial force.
        /// </summary>
        MT_TRUSS_FALSE  = 1, //Truss (unable to transfer exural moments/shear forces)
        MT_TRUSS_TRUE  = 2, //Truss (able to transfer exural moments/shear forces)
        /// <summary>
        /// Tension and compression members take axial force in one sense only, which makes the
        /// analysis non-linear.
        /// </summary>
        MT_TENSION  = 3, //Tension (able to transfer exural moments/shear forces)
        MT_COMPRESSION  = 4, //Compression (unable to transfer exural moments/shear forces)
        MT_BUCKLING  = 5, //Member buckling
        MT_CABLE  = 6, //Cable (Cannot be rotated)
        MT_DUMMY  = 7, //Dummy
        /// <summary>
        /// The coupling types differ only in which end is rigid and which is hinged: the first
        /// letter is the start and the second the end.
        /// </summary>
        MT_COUPLING_RR  = 8, //Coupling Rigid-Rigid
        MT_COUPLING_RH  = 9, //Coupling Rigid-Hinged
        MT_COUPLING_HH  = 10, //Coupling Hinged-Hinged
        MT_COUPLING_HR  = 11, //Coupling Hinged-Rigid
        /// <summary>
        /// A rib member is joined to a surface and uses iRibNo in RF_MEMBER.
        /// </summary>
        MT_RIB  = 12, //Ribbing
    }


    /// <summary>
    /// Values for enumeration RF_MEMBER_ROTATION_TYPE
    /// </summary>
    public enum RF_MEMBER_ROTATION_TYPE
    {
        /// <summary>
        /// With BY_ANGLE, fRotationAngle applies and rotationNode is ignored; with BY_NODE it is
        /// the other way round.
        /// </summary>
        BY_ANGLE  = 0, //By angle
        BY_NODE  = 1, //By node
    }


    /// <summary>
    /// Values for enumeration RF_NODE_ROTATION_AXIS
    /// </summary>
    public enum RF_NODE_ROTATION_AXIS
    {
        /// <summary>
        /// Chooses which local plane the help node fixes, and so from which axis the resulting
        /// rotation angle is measured.
        /// </summary>
        AXIS_XY = 0, //Points defining x-axis and xy-plane (member rotation angle in local coordinate system related to x-direction of this system)
        AXIS_XZ = 1, //Points defining x-axis and xz-plane (member rotation angle in local coordinate system related to z-direction of this system)
    }


    /// <summary>
    /// Member rotation node
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MEMBER_ROTATION_NODE
    {
        /// <summary>
        /// Node rotation axis type
        /// </summary>
        public RF_NODE_ROTATION_AXIS axis;

        /// <summary>
        /// Index of node representing rotation direction for spatial members
        /// </summary>
        public int iNodeNo;
    }


    /// <summary>
    /// Values for enumeration RF_TAPER_TYPE
    /// </summary>
    public enum RF_TAPER_TYPE
    {
        /// <summary>
        /// Tapering only has an effect when start and end cross-section numbers differ.
        /// </summary>
        TAPER_PARABOLIC = 0, //Parabolic
        TAPER_ELLIPTICAL = 1, //Elliptical
    }


    /// <summary>
    /// Member
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MEMBER
    {
        /// <summary>
        /// Member index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Parent line index
        /// </summary>
        public int iLineNo;

        /// <summary>
        /// Member type
        /// </summary>
        public RF_MEMBER_TYPE type;

        /// <summary>
        /// Member rotation type
        /// </summary>
        public RF_MEMBER_ROTATION_TYPE rotationType;

        /// <summary>
        /// Member rotation node
        /// </summary>
        public RF_MEMBER_ROTATION_NODE rotationNode;

        /// <summary>
        /// Member rotation angle
        /// </summary>
        public float fRotationAngle;

        /// <summary>
        /// Rib number
        /// </summary>
        public int iRibNo;

        /// <summary>
        /// Start cross-section number
        /// </summary>
        public int iStartCrossSectionNo;

        /// <summary>
        /// End cross-section number
        /// </summary>
        public int iEndCrossSectionNo;

        /// <summary>
        /// Start release index
        /// </summary>
        public int iStartReleaseNo;

        /// <summary>
        /// End release index
        /// </summary>
        public int iEndReleaseNo;

        /// <summary>
        /// Eccentricity index
        /// </summary>
        public int iEccentricityNo;

        /// <summary>
        /// Foundation index
        /// </summary>
        public int iFoundNo;

        /// <summary>
        /// Set of divided member lengths index
        /// </summary>
        public int iDivisionNo;

        /// <summary>
        /// Member non-linearity index
        /// </summary>
        public int iNLNo;

        /// <summary>
        /// Tapering type
        /// </summary>
        public RF_TAPER_TYPE TaperType;

        /// <summary>
        /// Comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strComment;

        /// <summary>
        /// Objects ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
    }
}
