/*
 * Plain data layouts exchanged with the native side: calculation settings, columns, cross-sections
 * and comments, plus the enums they use. Field order and the Pack value fix each byte offset, so
 * fields must not be reordered or retyped. The b-prefixed fields are 16-bit shorts, and the
 * strings travel as BSTRs converted by the marshaler.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// With Pack = 2 the four shorts sit at offsets 0, 2, 4 and 6, for eight bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct RF_CALC_NL_EFFECTS
    {
        public short bAllowSupports;
        public short bAllowMembers;
        public short bAllowHinges;
        public short bAllowSurfaces;
    }

    /// <summary>
    /// Offsets under Pack = 4: method at 0, the four shorts from 4 to 10, fStartLoadFactor at 12
    /// and fLoadIncrement at 16, for a size of 20 with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_ANALYSIS
    {
        public RF_CALC_METHOD method;
        public short bTension;
        public short bDividing;
        public short bGammaM;
        public short bCalcCriticalFactor;
        public float fStartLoadFactor;
        public float fLoadIncrement;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_CALC_OPTIONS
    {
        public RF_SOLVER_METHOD solver;
        public int iMaxIterations;
        public int iLoadIncrements;
        public int iFEMeshSubdivisions;
        public int iMemberDivisions;
        public int iMemberDivisionsM;
        /// <summary>
        /// The three shorts take six bytes, so two padding bytes come before bendingTheory and keep
        /// it and fConvergencePrecision on 4-byte boundaries.
        /// </summary>
        public short bLargeDeformationDivisions;
        public short bForcesAndMoments;
        public short bShearStiffness;
        public RF_BENDING_THEORY bendingTheory;

        public float fConvergencePrecision;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_CALC_REACTIVATION
    {
        /// <summary>
        /// Two padding bytes follow this short, so iMaxReactivations lands on offset 4 and handling
        /// on offset 8.
        /// </summary>
        public short bCheckDeform;
        public int iMaxReactivations;        
        public RF_HANDLING_TYPE handling;
        public float fReductionFactor;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("21B1D3BF-ED75-4E05-9394-249814EB2C66")]
    public struct RF_CALC_ERROR
    {
        /// <summary>
        /// BSTR fields are pointers, so every later offset in this struct depends on whether the
        /// process is 32-bit or 64-bit.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string strModuleName;
        public RF_LOAD load;
        public int iErrorNo;
        [MarshalAs(UnmanagedType.BStr)] public string strDescription;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_COLUMN
    {
        public RF_COLUMN_TYPE type;
        public float fWidthX;
        public float fWidthY;
        public float fHeight;
        public short bStiffness;
        public int iMaterialNo;
        public RF_SUPPORT_CONDITIONS baseSupport;
        public float fBaseElastic;
        public RF_SUPPORT_CONDITIONS headSupport;
        public RF_COLUMN_MODEL model;
    }

    /// <summary>
    /// Carries RF_COLUMN's fields in double precision plus a cross-section name. Under Pack = 8,
    /// rWidthX starts at offset 8 after four padding bytes, so the two layouts are not
    /// interchangeable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_COLUMN2
    {
        public RF_COLUMN_TYPE type;
        public double rWidthX;
        public double rWidthY;
        public double rHeight;
        public short bStiffness;
        public int iMaterialNo;
        public RF_SUPPORT_CONDITIONS baseSupport;
        public double rBaseElastic;
        public RF_SUPPORT_CONDITIONS headSupport;
        public RF_COLUMN_MODEL model;
        [MarshalAs(UnmanagedType.BStr)] public string strCrScName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_CROSS_SECTION
    {
        public int iNo;
        [MarshalAs(UnmanagedType.BStr)] public string strDescription;
        [MarshalAs(UnmanagedType.BStr)] public string strNameTextID;
        public short bUserDefined;
        /// <summary>
        /// fAlpha is a 4-byte float while the other f-prefixed values are 8-byte doubles, so
        /// changing its type to match them would shift every later offset.
        /// </summary>
        public float fAlpha;
        public double fIT;
        public double fIy;
        public double fIz;
        public double fA;
        public double fAy;
        public double fAz;
        public int iMaterialNo;
        [MarshalAs(UnmanagedType.BStr)] public string strComment;
        [MarshalAs(UnmanagedType.BStr)] public string ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_CROSS_SECTION2
    {
        public int iNo;
        [MarshalAs(UnmanagedType.BStr)] public string strDescription;
        [MarshalAs(UnmanagedType.BStr)] public string strNameTextID;
        public short bUserDefined;
        /// <summary>
        /// Here every numeric value after bUserDefined is a double, including rAlpha, and rRotation
        /// has no counterpart in RF_CROSS_SECTION.
        /// </summary>
        public double rAlpha;
        public double rRotation;
        public double rIT;
        public double rIy;
        public double rIz;
        public double rA;
        public double rAy;
        public double rAz;
        public int iMaterialNo;
        [MarshalAs(UnmanagedType.BStr)] public string strComment;
        [MarshalAs(UnmanagedType.BStr)] public string ID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_COMMENT
    {
        public int iNo;
        [MarshalAs(UnmanagedType.BStr)] public string strText;
        public RF_COMMENT_OBJECT objectType;
        public int objectNo;
        public IPOINT point;
        public IPOINT offset;
        public short bFramed;
        [MarshalAs(UnmanagedType.BStr)] public string ID;
    }

    /// <summary>
    /// Enum values cross the boundary as their integers, so the explicit numbers must stay as they
    /// are. A zeroed struct holds 0, which here is METHOD_1ST_ORDER.
    /// </summary>
    public enum RF_CALC_METHOD
    {
        METHOD_1ST_ORDER = 0,
        METHOD_2ND_ORDER = 1,
        METHOD_3RD_ORDER = 2,
        METHOD_POSTCRITICAL = 3
    }

    /// <summary>
    /// A zeroed RF_COLUMN or RF_COLUMN2 has model MODEL_SURFACE_FOUND and type COLUMN_RECTANGULAR,
    /// the members numbered 0.
    /// </summary>
    public enum RF_COLUMN_MODEL
    {
        MODEL_SURFACE_FOUND = 0,
        MODEL_NODE_SUPPORT = 1,
        MODEL_FE_MESH = 2
    }

    public enum RF_COLUMN_TYPE
    {
        COLUMN_RECTANGULAR = 0,
        COLUMN_CIRCULAR = 1,
        COLUMN_LIBRARY_CRSC = 2
    }

    public enum RF_COMMENT_OBJECT
    {
        CO_GENERAL = 0,
        CO_NODE = 1,
        CO_MEMBER = 2
    }

    public enum RF_AXIS
    {
        AXIS_X = 0,
        AXIS_Y = 1,
        AXIS_Z = 2
    }

    public enum PLANE_TYPE
    {
        PLANE_XY = 0,
        PLANE_YZ = 1,
        PLANE_XZ = 2
    }

    /// <summary>
    /// A zeroed RF_CALC_OPTIONS uses BT_MINDLIN, the member with value 0.
    /// </summary>
    public enum RF_BENDING_THEORY
    {
        BT_MINDLIN = 0,
        BT_KIRCHHOFF = 1
    }

    public enum RF_CS_TYPE
    {
        CS_CARTESIAN = 0,
        CS_XCYLINDRICAL = 1,
        CS_YCYLINDRICAL = 2,
        CS_ZCYLINDRICAL = 3,
        CS_POLAR = 4
    }

    /// <summary>
    /// default(RF_DESIGN_SITUATION_TYPE) is DST_UNKNOWN, since it is the member numbered 0.
    /// </summary>
    public enum RF_DESIGN_SITUATION_TYPE
    {
        DST_UNKNOWN = 0,
        DST_NONE = 1,
        DST_OTHER = 2,
        DST_ULS_EQU_FUNDAMENTAL = 3,
        DST_ULS_EQU_ACCIDENTAL = 4,
        DST_ULS_EQU_SEISMIC = 5,
        DST_ULS_STR_FUNDAMENTAL = 6,
        DST_ULS_STR_ACCIDENTAL = 7,
        DST_ULS_STR_SEISMIC = 8,
        DST_SLS_CHARACTERISTIC = 9,
        DST_SLS_FREQUENT = 10,
        DST_SLS_QUASI_PERMANENT = 11,
        DST_SLS_VIBRATION = 12
    }    
}
