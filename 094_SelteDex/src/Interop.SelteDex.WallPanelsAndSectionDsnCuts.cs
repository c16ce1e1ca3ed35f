/*
 * Declares managed views of the native COM interfaces for wall panels, their reinforcement zones,
 * wall panel collections, wall section design cuts and the force sets of those cuts. Each
 * interface is a dual COM interface imported by GUID. Early-bound calls reach the native object
 * through its vtable in declaration order, while the DispId values serve late-bound IDispatch
 * callers. Objects lead to one another through getter methods: a panel hands out its
 * reinforcement-zone collection, and a section cut hands out its code results, force sets and raw
 * cuts. No state is held on the managed side, and every member call goes to the native
 * implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelteDex
{
    /// <summary>
    /// Wall panel in the native object model. Walls, columns and members are attached and detached
    /// by integer UID through Add/Remove pairs. Walls and columns can be read back as collections,
    /// but this interface has no getter for members. Member order must stay exactly as declared,
    /// because the dual interface binds each call to a vtable slot by position.
    /// </summary>
    [ComImport]
    [Guid("F92A1314-958E-4F98-AA91-9698DE649C9A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallPanel
    {
        /// <summary>
        /// Returns a COM interface pointer that the runtime wraps in a callable wrapper; each call
        /// asks the native side again rather than reading a cached managed object.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarLayouts GetWallBarLayouts();
        /// <summary>
        /// Takes a UID rather than a wall object, so the caller must first read the wall's
        /// identifier.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddWallUID([In] int lWallUID);
        /// <summary>
        /// Counterpart of AddWallUID; it also works by UID.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveWallUID([In] int lWallUID);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWalls GetWalls();
        /// <summary>
        /// Read-only from managed code, so a panel's identifier cannot be changed through this
        /// interface.
        /// </summary>
        [DispId(5)]
        int lUID
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Declared as int, not bool, so no boolean marshaling conversion happens and callers pass
        /// raw integers. The getter and setter share DispId 6, and IDispatch tells them apart by
        /// the property-get or property-put invoke kind.
        /// </summary>
        [DispId(6)]
        int bFrozen
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallDesignGroup GetMyWallDesignGroup();
        /// <summary>
        /// Struct-valued property; the managed SCoordinate layout has to match the native structure
        /// for the values to arrive intact.
        /// </summary>
        [DispId(8)]
        SCoordinate sCoordinateStart
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(9)]
        SCoordinate sCoordinateEnd
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Column membership is edited by UID, in the same pattern as walls.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddColumnUID([In] int lColumnUID);
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveColumnUID([In] int lColumnUID);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IColumns GetColumns();
        /// <summary>
        /// Members can be added and removed by UID, but this interface offers no way to list them.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddMemberUID([In] int lMemberUID);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveMemberUID([In] int lMemberUID);
        /// <summary>
        /// Plain read-write int; its meaning and any allowed range are defined by the native side.
        /// </summary>
        [DispId(15)]
        int lPriority
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Entry point to this panel's zone collection; zones are created and edited through the
        /// returned object, not through the panel itself.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanelReinfZones GetWallPanelReinfZones();
        /// <summary>
        /// Marshaled as a BSTR in both directions. The marshaler allocates a BSTR for the setter
        /// argument and turns the returned BSTR into a managed string for the getter.
        /// </summary>
        [DispId(17)]
        string strBarPatternName
        {
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Get-only, unlike most panel settings, so it cannot be assigned from managed code.
        /// </summary>
        [DispId(18)]
        int lWallType
        {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The primary and secondary faces each carry their own exposure value.
        /// </summary>
        [DispId(19)]
        EWallFaceExposure ePrimaryFaceExposure
        {
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(19)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(20)]
        EWallFaceExposure eSecondaryFaceExposure
        {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Cover settings cross the boundary as one SClearCover struct, so the whole struct is read
        /// or written in a single call.
        /// </summary>
        [DispId(21)]
        SClearCover sWallClearCover
        {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Reveal depths are kept per face, as separate doubles for the primary and secondary
        /// faces.
        /// </summary>
        [DispId(22)]
        double dRevealDepthPrimaryFace
        {
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(23)]
        double dRevealDepthSecondaryFace
        {
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(23)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// A single reinforcement zone, obtained from IWallPanelReinfZones. All five of its properties
    /// are read-write.
    /// </summary>
    [ComImport]
    [Guid("C907F4D0-A598-43A7-A66C-EC14921E180C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallPanelReinfZone
    {
        [DispId(1)]
        double dStartOffset
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// BSTR-marshaled string; a bar size is given as text, not as a number.
        /// </summary>
        [DispId(2)]
        string strBarSize
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(3)]
        double dBarSpacing
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Plain int count with no range enforced in the managed declaration.
        /// </summary>
        [DispId(4)]
        int lNumCurtains
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Typed as the EBoundaryFlags enum rather than a raw int, so values keep their enum type
        /// across the interop boundary.
        /// </summary>
        [DispId(5)]
        EBoundaryFlags eBoundary
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Position-based collection of reinforcement zones. GetCount gives the number of entries for
    /// use with GetAt and DeleteAt, and Clear removes them all at once.
    /// </summary>
    [ComImport]
    [Guid("F8B642D8-6EBD-47D9-B2E7-356F75B5ADC1")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallPanelReinfZones
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanelReinfZone GetAt([In] int lIndex);
        /// <summary>
        /// Takes no arguments and returns a zone interface, so offsets, bar size, spacing and other
        /// values are set on the returned object afterwards.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanelReinfZone Add();
        /// <summary>
        /// Deletes by position, unlike IWallPanels.Delete, which takes an ID parameter.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In] int lIndex);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }

    /// <summary>
    /// Panel collection with two lookups: GetAt takes a position, while Get takes a reference ID.
    /// Mixing up the two kinds of integer selects a different panel or none.
    /// </summary>
    [ComImport]
    [Guid("F109C657-EB55-4D77-AD58-F7F12BD44663")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallPanels
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanel GetAt([In] int lIndex);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanel Get([In] int lReferenceID);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallPanel Add();
        /// <summary>
        /// Takes a panel ID, not a position, so an index taken from GetAt cannot be passed here
        /// directly.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int lPanelID);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }

    /// <summary>
    /// Wall section design cut. It is almost entirely read-only, and bDoBoundaryCheck is its only
    /// settable property. Polygon geometry is written with SaveWallSectionDsnCutPolygon, read back
    /// as IPoints with GetWallSectionDsnCutPolygon, and removed as a whole with
    /// DeleteWallSectionDsnCutPolygons.
    /// </summary>
    [ComImport]
    [Guid("C2B8D349-41B9-46D6-A0D1-95D41E02F53F")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallSectionDsnCut
    {
        [DispId(1)]
        int lUID
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(2)]
        double dArea
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Centroid is returned as an SCoordinate struct, while the Z value is also exposed
        /// separately as dZ.
        /// </summary>
        [DispId(3)]
        SCoordinate sCentroid
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(4)]
        double dZ
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(5)]
        double dInertiaX
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(6)]
        double dInertiaY
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Declared as int rather than an enum type, so callers receive the raw integer code.
        /// </summary>
        [DispId(7)]
        int eOrientation
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(8)]
        int lMaterialUID
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Flexure and shear each have a maximum value paired with an int combo index property
        /// further down.
        /// </summary>
        [DispId(9)]
        double dMaxFlexureUF
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(10)]
        double dMaxShearUF
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(11)]
        int iCriticalFlexureCombo
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(12)]
        int iCriticalShearCombo
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Raw int, like eOrientation and eRelativeCorner, with no enum type applied on the managed
        /// side.
        /// </summary>
        [DispId(13)]
        int eDesignState
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(14)]
        int lWallDesignGrp
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(15)]
        int lSectionCutWDGID
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Each ref double is marshaled as the address of a single double, and only the IPoints
        /// count travels with them, so the managed signature carries no length for the five
        /// coordinate buffers. Global X, Y, Z and local X, Y coordinates are saved together for the
        /// polygon at iPolyIndex.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveWallSectionDsnCutPolygon(
            [In] int iPolyIndex,
            [In] int IPoints,
            [In] ref double pdGlobalX,
            [In] ref double pdGlobalY,
            [In] ref double pdGlobalZ,
            [In] ref double pdLocalX,
            [In] ref double pdLocalY);
        /// <summary>
        /// Save takes global and local buffers together, while this getter takes an int argument
        /// named bLocal along with the polygon index and returns a single IPoints object.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetWallSectionDsnCutPolygon([In] int bLocal, [In] int lPolyIndex);
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallCodeResults GetWallCodeResults();
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCutForceSets GetWallSectionDsnCutForceSets();
        [DispId(20)]
        double dWallAngle
        {
            [DispId(20)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallSectionCuts GetRawWallSectionCuts();
        /// <summary>
        /// Removes every stored polygon of this cut in one call, with no per-index delete.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteWallSectionDsnCutPolygons();
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetUBPolygonIndex();
        [DispId(24)]
        int lFinalSegmentCount
        {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(25)]
        int lRelativeMemberUID
        {
            [DispId(25)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(26)]
        int eRelativeCorner
        {
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(27)]
        double dOffset
        {
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Only writable property on this interface; it is an int like the other b-prefixed
        /// members.
        /// </summary>
        [DispId(28)]
        int bDoBoundaryCheck
        {
            [DispId(28)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(28)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Declared near the end of the interface. Because binding follows vtable order, new
        /// members can only be added after the existing ones.
        /// </summary>
        [DispId(29)]
        double dMaxOOPShearUF
        {
            [DispId(29)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(30)]
        int iCriticalOOPShearCombo
        {
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// Force set for a section cut. All seven of its properties are get-only, so values can be read
    /// but not edited through this interface.
    /// </summary>
    [ComImport]
    [Guid("A1E2FFC4-B29E-4F62-AAED-F56749721915")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IWallSectionDsnCutForceSet
    {
        [DispId(1)]
        int lID
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(2)]
        int lSectionCutUID
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Int flag, not bool; it sits beside both a UID and an index for the load condition.
        /// </summary>
        [DispId(3)]
        int bLoadCombo
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(4)]
        int lLoadConditionUID
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(5)]
        int lLoadConditionIndex
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Two SForce3D structs are returned separately, named F and M. Both rely on the managed
        /// struct layout matching the native one.
        /// </summary>
        [DispId(6)]
        SForce3D sForce3DF
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(7)]
        SForce3D sForce3DM
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
