/*
 * Declares the managed side of a COM automation interface for a structural model. Structure2DClass
 * is a COM class whose extern methods hand each call to the native object, and the enums and
 * sequential structs describe the data those calls and related interfaces exchange. The class
 * returns further interface objects, such as structural data, loads, results and views, and it
 * reads or writes plain records such as the work plane and grid by value. The structs mirror
 * native memory layouts field by field, so field order, types and packing decide how bytes cross
 * the boundary. Strings travel as BSTRs and enums as zero-based ints.
 */
namespace Zennefen.RFEM3 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Values are implicit ints counted from 0, so ZAD_DOWNWARD is 0 and ZAD_UPWARD is 1. The
    /// native side reads these numbers, so in this and every enum here, members must not be
    /// reordered and none may be inserted before existing ones.
    /// </summary>
    public enum RF_ZAXIS_DIRECTION {
        
        ZAD_DOWNWARD,
        
        ZAD_UPWARD,
    }
    
    /// <summary>
    /// WPT_XY is 0, WPT_YZ is 1 and WPT_XZ is 2, stored in RF_WORK_PLANE.type at the end of the
    /// file.
    /// </summary>
    public enum RF_WORK_PLANE_TYPE {
        
        WPT_XY,
        
        WPT_YZ,
        
        WPT_XZ,
    }
    
    [ComImportAttribute()]
    [GuidAttribute("E15FA514-5D95-468A-BB94-2962062280D8")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfacesAttribute("Zennefen.RFEM3.IrfNotify\0\0")]
    public partial class Structure2DClass : IrfStructure, Structure2D, IrfNotify_Event {
        
        /// <summary>
        /// Every member of Structure2DClass is an extern InternalCall on a ComImport class. `new
        /// Structure2DClass()` creates the COM object from the class GUID, the runtime routes each
        /// call to it, and a failing HRESULT surfaces as an exception. Returned interface pointers
        /// arrive wrapped in runtime-callable wrappers. The doubled null ends the
        /// ComSourceInterfaces list, and IrfNotify_Event exposes the IrfNotify callbacks as .NET
        /// events.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfApplication rfGetApplication();
        
        /// <summary>
        /// For these BSTR getters the marshaler copies each returned BSTR into a new managed string
        /// and frees the native one, so callers own only the managed copy.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetStructureName();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetStructureDescription();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetStructureComment();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetStructureID();
        
        /// <summary>
        /// The managed string is copied into a BSTR for the duration of the call; a null string
        /// goes across as a null pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSetStructureDescription([In] [MarshalAs(UnmanagedType.BStr)] string desc);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSetStructureComment([In] [MarshalAs(UnmanagedType.BStr)] string comment);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSetStructureID([In] [MarshalAs(UnmanagedType.BStr)] string ID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSaveStructure([In] [MarshalAs(UnmanagedType.BStr)] string name);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfCloseStructure();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetProjectName();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetProjectDescription();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string rfGetProjectPath();
        
        /// <summary>
        /// The enum comes back as its integer value, and only the numbers of RF_ZAXIS_DIRECTION
        /// have names.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern RF_ZAXIS_DIRECTION rfGetZAxisDirection();
        
        /// <summary>
        /// By default COM interop marshals the bool recalculate as a VARIANT_BOOL, while direction
        /// crosses as the int 0 or 1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSetZAxisDirection([In] RF_ZAXIS_DIRECTION direction, [In] bool recalculate);
        
        /// <summary>
        /// This and the next four getters each return another COM interface, and further work on
        /// that part of the model goes through the returned wrapper.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfStructuralData rfGetStructuralData();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfLoads rfGetLoads();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfResults rfGetResults();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfGuideObjects rfGetGuideObjects();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfMeshSettings rfGetMeshSettings();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfRegenerateMesh();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IrfView rfGetActiveView();
        
        /// <summary>
        /// The result is an IUnknown typed as object. Casting it to a specific interface makes the
        /// runtime call QueryInterface, and the cast throws InvalidCastException when the object
        /// doesn't support that interface.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object rfGetModule([In] [MarshalAs(UnmanagedType.BStr)] string moduleName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfClean();
        
        /// <summary>
        /// The struct comes back by value as a managed copy, so editing its fields changes nothing
        /// on the native side until it is handed back, for example through rfSetWorkPlane.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern RF_WORK_PLANE rfGetWorkPlane();
        
        /// <summary>
        /// The plane is taken by reference, so a variable must be passed, for instance one read
        /// with rfGetWorkPlane and then edited.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSetWorkPlane([In] ref RF_WORK_PLANE pPlane);
        
        /// <summary>
        /// As with the work plane, RF_GRID is exchanged by value on read and by reference on write
        /// through rfSetGrid.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern RF_GRID rfGetGrid();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void rfSetGrid([In] ref RF_GRID pGrid);
    }
}
namespace Zennefen.RFEM3 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Numbered 0 to 7, so ST_MINIMAL_CURVATURE is 7. ST_BSPLINE, ST_ROTATED, ST_PIPE,
    /// ST_TRAJECTORY and ST_NURBS share their names with the extended surface structs declared
    /// below.
    /// </summary>
    public enum RF_SURFACE_TYPE {
        
        ST_QUADRANGLE,
        
        ST_BSPLINE,
        
        ST_ROTATED,
        
        ST_PIPE,
        
        ST_PLANE,
        
        ST_TRAJECTORY,
        
        ST_NURBS,
        
        ST_MINIMAL_CURVATURE,
    }
    
    /// <summary>
    /// Sequential with Pack=8, iNo sits at offset 0 and dArea at offset 8, with 4 padding bytes
    /// between them because a double aligns to 8. BSTR fields are pointer-sized, so offsets after
    /// the first string differ between 32-bit and 64-bit processes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE {
        
        public int iNo;
        
        public double dArea;
        
        public RF_SURFACE_TYPE type;
        
        /// <summary>
        /// thickVariable and thickOrtho are embedded value structs, not references. Their full
        /// layouts sit inside RF_SURFACE, and every copy of a surface copies them too.
        /// </summary>
        public RF_THICK_TYPE thickType;
        
        public float thickConstant;
        
        public RF_THICK_VARIABLE thickVariable;
        
        public RF_THICK_ORTHO thickOrtho;
        
        public int iBLineCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strBLineList;
        
        public int iILineCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strILineList;
        
        public int iINodeCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strINodeList;
        
        public int iOpeningCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strOpeningList;
        
        public int iMaterialNo;
        
        public float fEccentricity;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strComment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
    }
    
    /// <summary>
    /// Fields follow the same order as RF_SURFACE, but the thickness constant and eccentricity are
    /// doubles here where RF_SURFACE has floats, and arrControlPoints comes before strComment. The
    /// two layouts differ, so one cannot be reinterpreted as the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE2 {
        
        public int iNo;
        
        public double rArea;
        
        public RF_SURFACE_TYPE type;
        
        public RF_THICK_TYPE thickType;
        
        public double rThickConstant;
        
        public RF_THICK_VARIABLE thickVariable;
        
        public RF_THICK_ORTHO thickOrtho;
        
        public int iBLineCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strBLineList;
        
        public int iILineCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strILineList;
        
        public int iINodeCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strINodeList;
        
        public int iOpeningCount;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strOpeningList;
        
        public int iMaterialNo;
        
        public double rEccentricity;
        
        public IPOINT[] arrControlPoints;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strComment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
    }
    
    /// <summary>
    /// Numbered 0 to 4, with SAD_STANDARD at 0 as the first value.
    /// </summary>
    public enum RF_SURFACE_AXES_DIRECTION {
        
        SAD_STANDARD,
        
        SAD_ANGLE,
        
        SAD_POINT,
        
        SAD_PARALLEL_GLOBAL,
        
        SAD_PARALLEL_CUSTOM,
    }
    
    /// <summary>
    /// Field order fixes the native layout: iNo, then the direction as a 4-byte int at offset 4,
    /// then fAngle at offset 8, followed by the point and the custom coordinate-system string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_AXES {
        
        public int iNo;
        
        public RF_SURFACE_AXES_DIRECTION direction;
        
        public float fAngle;
        
        public IPOINT point;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strCustomCS;
    }
    
    /// <summary>
    /// Numbered 0 to 5, so SAID_PARALLEL_TO_CUSTOM_CS is 5.
    /// </summary>
    public enum RF_SURFACE_AXES_INPUT_DIRECTION {
        
        SAID_STANDARD,
        
        SAID_PARALLEL_TO_LINE_X,
        
        SAID_PARALLEL_TO_LINE_Y,
        
        SAID_DIRECT_TO_LINE_X,
        
        SAID_DIRECT_TO_LINE_Y,
        
        SAID_PARALLEL_TO_CUSTOM_CS,
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_AXES_INPUT {
        
        public int iNo;
        
        public RF_SURFACE_AXES_INPUT_DIRECTION direction;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strLineList;
        
        public IPOINT point1;
        
        public IPOINT point2;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strCustomCS;
    }
    
    /// <summary>
    /// This struct and the NURBS, pipe, rotated and trajectory structs below each embed a whole
    /// RF_SURFACE inline as their first field, so the general surface data starts at offset 0 and
    /// the type-specific fields follow it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_BSPLINE {
        
        public RF_SURFACE general;
        
        public int iSplineOrder;
        
        public int iMatrixOrder;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strNodeList;
    }
    
    /// <summary>
    /// The five coefficient fields are 4-byte floats in the order C1x, C1y, C1z, C2x, C2y, followed
    /// by the int-sized ineffective enum.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_FOUND {
        
        public int iNo;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strSurfaceList;
        
        public float fC1x;
        
        public float fC1y;
        
        public float fC1z;
        
        public float fC2x;
        
        public float fC2y;
        
        public RF_INEFFECTIVE_TYPE ineffective;
        
        /// <summary>
        /// Held as a 16-bit short rather than a bool, so no bool conversion happens; callers read
        /// and write the raw number.
        /// </summary>
        public short bCalculate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strComment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
    }
    
    public enum RF_SURFACE_GRID_TYPE {
        
        SGT_CARTESIAN,
        
        SGT_POLAR,
    }
    
    /// <summary>
    /// Pack=4 caps alignment at 4 bytes. iNo sits at 0, type at 4 and bCustomize at 8–9, then 2
    /// padding bytes put iPoints1p at 12. With the fields after it, pointOrigin starts at offset
    /// 48.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RF_SURFACE_GRID {
        
        public int iNo;
        
        public RF_SURFACE_GRID_TYPE type;
        
        public short bCustomize;
        
        public int iPoints1p;
        
        public int iPoints1n;
        
        public int iPoints2p;
        
        public int iPoints2n;
        
        public float fDistance1;
        
        public float fDistance2;
        
        public float fAlpha;
        
        public float fBeta;
        
        public int iIncrement;
        
        public IPOINT pointOrigin;
        
        public IPOINT pointDirection;
    }
    
    /// <summary>
    /// The node and weight arrays travel as separate fields, and nothing in the struct ties their
    /// lengths to iOrderX or iOrderY.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_NURBS {
        
        public RF_SURFACE general;
        
        public int iOrderX;
        
        public int iOrderY;
        
        public int[] arrNodes;
        
        public double[] arrWeights;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_PIPE {
        
        public RF_SURFACE general;
        
        public float fRadius;
        
        public int iCLineNo;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_ROTATED {
        
        public RF_SURFACE general;
        
        public int iBLineNo;
        
        public float fAngle;
        
        public IPOINT pointStart;
        
        public IPOINT pointEnd;
    }
    
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_SURFACE_TRAJECTORY {
        
        public RF_SURFACE general;
        
        public int iTLineNo;
        
        /// <summary>
        /// Declared as a double, unlike the float angle fields in the rotated and axes records.
        /// </summary>
        public double fRotation;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strStartProfile;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strEndProfile;
    }
}
namespace Zennefen.RFEM3 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Numbered 0 to 3: STRUCTURE_3D is 0 and STRUCTURE_WALL_XY is 3.
    /// </summary>
    public enum RF_STRUCTURE_TYPE {
        
        STRUCTURE_3D,
        
        STRUCTURE_PLATE_XY,
        
        STRUCTURE_WALL_XZ,
        
        STRUCTURE_WALL_XY,
    }
    
    /// <summary>
    /// The enum has 26 members numbered 0 to 25, so STR_SURFACE is 3 and STR_TENDON is 25. New
    /// kinds can only be appended after STR_TENDON without shifting existing numbers.
    /// </summary>
    public enum RF_STRUCTURE_OBJECTS {
        
        STR_NODE,
        
        STR_LINE,
        
        STR_MATERIAL,
        
        STR_SURFACE,
        
        STR_SOLID,
        
        STR_OPENING,
        
        STR_NODE_SUPPORT,
        
        STR_LINE_SUPPORT,
        
        STR_SURFACE_FOUND,
        
        STR_LINE_RELEASE,
        
        STR_THICK_VARIABLE,
        
        STR_THICK_ORTHO,
        
        STR_CROSS_SECTION,
        
        STR_MEMBER_RELEASE,
        
        STR_MEMBER_ECCENTRICITY,
        
        STR_MEMBER_DIVISION,
        
        STR_MEMBER,
        
        STR_RIB,
        
        STR_MEMBER_FOUND,
        
        STR_MEMBER_NL,
        
        STR_MEMBERS_SET,
        
        STR_INTERSECTION,
        
        STR_REFINEMENT,
        
        STR_DIMENSION,
        
        STR_COMMENT,
        
        STR_TENDON,
    }
}
namespace Zennefen.RFEM3 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// CONDITION_HINGED is 0, CONDITION_ELASTIC 1 and CONDITION_RIGID 2. RF_WALL uses the type
    /// twice, for baseSupport and headSupport.
    /// </summary>
    public enum RF_SUPPORT_CONDITIONS {
        
        CONDITION_HINGED,
        
        CONDITION_ELASTIC,
        
        CONDITION_RIGID,
    }
    
    // RF_TAPER_TYPE stands once, in RF_MEMBER.cs, beside the RF_MEMBER record that holds it.
    
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_TENDON {
        
        /// <summary>
        /// Here ID and strComment come directly after iNo, unlike the surface records. Field order
        /// is the native order, so it must not be rearranged to match the other records. With
        /// Pack=8 on a 64-bit process, ID lands at offset 8.
        /// </summary>
        public int iNo;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strComment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strName;
        
        public RF_TENDON_TYPE type;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strLineList;
        
        public int iLoadCaseNo;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strLoadList;
        
        public double rDiameter;
        
        public double rArea;
        
        public int iStrandsCount;
        
        public int iWiresCount;
        
        public RF_TENDON_PRESTRESS_TYPE prestressingType;
        
        public RF_TENDON_PRESTRESS_INDICATOR prestressingIndicator;
        
        public RF_TENDON_PRESTRESS_PROCEDURE_TYPE prestressingProcedureType;
        
        public double rPrestressingForce;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strSolverGeo;
        
        /// <summary>
        /// Another 16-bit short flag, passed as its raw value.
        /// </summary>
        public short bSolverSM;
    }
    
    /// <summary>
    /// PI_BEGIN is 0 through PI_BOTH_ANCHOR_END at 3.
    /// </summary>
    public enum RF_TENDON_PRESTRESS_INDICATOR {
        
        PI_BEGIN,
        
        PI_END,
        
        PI_BOTH_ANCHOR_BEGIN,
        
        PI_BOTH_ANCHOR_END,
    }
    
    /// <summary>
    /// PPT_TYPE1 is 0, so each member's number is one less than the digit in its name.
    /// </summary>
    public enum RF_TENDON_PRESTRESS_PROCEDURE_TYPE {
        
        PPT_TYPE1,
        
        PPT_TYPE2,
        
        PPT_TYPE3,
        
        PPT_TYPE4,
        
        PPT_TYPE5,
    }
    
    /// <summary>
    /// PT_BONDED is 0 and PT_PRETENSIONED is 1.
    /// </summary>
    public enum RF_TENDON_PRESTRESS_TYPE {
        
        PT_BONDED,
        
        PT_PRETENSIONED,
    }
    
    /// <summary>
    /// C# scopes enum members, so RF_TENDON_TYPE.TT_STRAND and RF_THICK_TYPE.TT_CONSTANT are both 0
    /// without clashing. Use sites must qualify them with the enum name.
    /// </summary>
    public enum RF_TENDON_TYPE {
        
        TT_STRAND,
        
        TT_WIRE,
        
        TT_BAR,
    }
    
    /// <summary>
    /// RF_ORTHO and RF_MEMBRANE are embedded inline after the float block, so their sizes add
    /// directly to this struct's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_THICK_ORTHO {
        
        public int iNo;
        
        public RF_THICK_ORTHO_TYPE type;
        
        public int iMaterialX;
        
        public int iMaterialY;
        
        public float fThickX;
        
        public float fThickY;
        
        public float fAngle;
        
        public float fShear;
        
        public float fRigidity;
        
        public RF_ORTHO ortho;
        
        public RF_MEMBRANE membrane;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strComment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
    }
    
    public enum RF_THICK_ORTHO_TYPE {
        
        TOT_THICK,
        
        TOT_MATRIX,
        
        TOT_RIGID,
        
        TOT_COUPLING,
        
        TOT_GLASS,
        
        TOT_SANDWICH,
    }
    
    /// <summary>
    /// Numbered 0 to 10, so TT_ORTHO is 3 and TT_NULL is 10.
    /// </summary>
    public enum RF_THICK_TYPE {
        
        TT_CONSTANT,
        
        TT_VARIABLE,
        
        TT_MASONRY,
        
        TT_ORTHO,
        
        TT_GLASS,
        
        TT_WITHOUT_WALL_RIGIDITY,
        
        TT_SANDWICH,
        
        TT_RIGID,
        
        TT_MEMBRANE_ISO,
        
        TT_MEMBRANE_ORTHO,
        
        TT_NULL,
    }
    
    /// <summary>
    /// Three node numbers come first, then three float thicknesses in the same 1-2-3 order, all as
    /// separate fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct RF_THICK_VARIABLE {
        
        public int iNo;
        
        public int iNode1No;
        
        public int iNode2No;
        
        public int iNode3No;
        
        public float thick1;
        
        public float thick2;
        
        public float thick3;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string strComment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
    }
    
    /// <summary>
    /// Numbered 0 to 6, with TT_SELECT_SET_OF_MEMBERS at 6.
    /// </summary>
    public enum RF_TOOL_TYPE {
        
        TT_SELECT_NODES,
        
        TT_SELECT_LINES,
        
        TT_SELECT_SURFACES,
        
        TT_SELECT_SOLIDS,
        
        TT_SELECT_OPENINGS,
        
        TT_SELECT_MEMBERS,
        
        TT_SELECT_SET_OF_MEMBERS,
    }
    
    /// <summary>
    /// Four floats with no padding make 16 bytes, at offsets 0, 4, 8 and 12.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RF_VIEW_POINT {
        
        public float fX;
        
        public float fY;
        
        public float fZ;
        
        public float fPerspective;
    }
    
    /// <summary>
    /// With Pack=4, fWidth sits at 0, fHeight at 4 and bStiffness at 8–9; padding puts iMaterialNo
    /// at 12, baseSupport at 16, fBaseElastic at 20 and headSupport at 24, for 28 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RF_WALL {
        
        public float fWidth;
        
        public float fHeight;
        
        public short bStiffness;
        
        public int iMaterialNo;
        
        public RF_SUPPORT_CONDITIONS baseSupport;
        
        public float fBaseElastic;
        
        public RF_SUPPORT_CONDITIONS headSupport;
    }
    
    /// <summary>
    /// WT_SIXTH is 0, WT_EIGHTH is 1 and WT_FREE is 2.
    /// </summary>
    public enum RF_WIDTH_TYPE {
        
        WT_SIXTH,
        
        WT_EIGHTH,
        
        WT_FREE,
    }
    
    /// <summary>
    /// This record is exchanged by rfGetWorkPlane and rfSetWorkPlane. type sits at offset 0,
    /// iNodeOrigin at 4 and pointOrigin at 8, and Pack=4 keeps that offset whatever IPOINT
    /// contains.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RF_WORK_PLANE {
        
        public RF_WORK_PLANE_TYPE type;
        
        public int iNodeOrigin;
        
        public IPOINT pointOrigin;
    }
}
