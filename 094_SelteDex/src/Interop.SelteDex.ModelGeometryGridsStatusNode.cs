/*
 * Declares COM interfaces through which managed code calls a native object model for geometry
 * queries, grid lines, model status tracking and analysis nodes. Each interface is ComImport and
 * dual, so early-bound calls go through the vtable in declaration order, while late-bound callers
 * use the DispIds through IDispatch. Several members come in pairs: one call reports a count, and
 * another takes a size argument and fills ref outputs. PreserveSig is not set, so a failing
 * HRESULT surfaces as a COMException, and any int return type is the method's retval rather than
 * the HRESULT.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Geometry queries keyed by column, beam, polygon, foundation, wall and story IDs. Members
    /// must keep this order, because moving or inserting one shifts every later vtable slot, and
    /// early-bound calls would then reach the wrong native method.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("D986350A-C1D5-4A07-A219-F2E9567D9902")]
    [ComImport()]
    public interface IModelGeometry2 {

        /// <summary>
        /// Returns a raw IUnknown for the interface identified by riid, and the caller casts it to
        /// the managed interface it needs. The Guid goes by reference because the native signature
        /// takes a pointer to it.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetInterfacePointer([In()]
            ref System.Guid riid);

        /// <summary>
        /// Same kind of lookup as GetInterfacePointer, but it selects the interface by enumeration
        /// value and returns an IDispatch instead of an IUnknown.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetDispInterfacePointerByEnum([In()]
            EINTERFACES nInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();

        /// <summary>
        /// Both strings are marshaled as BSTRs in each direction, so the value the caller passes in
        /// goes to native code and is replaced by the returned text. plErrorID is also overwritten
        /// in place.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLastError([In, Out(), MarshalAs(UnmanagedType.BStr)]
            ref string pbstrShortError, [In, Out(), MarshalAs(UnmanagedType.BStr)]
            ref string pbstrLongError, [In, Out()]
            ref int plErrorID);

        /// <summary>
        /// Writes two counts for the given column, column end and angle. GetMemberInfoAtColumn
        /// takes the same three inputs, plus lNumBeams and lNumBraces as sizes for its beam and
        /// brace outputs.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNumMembersAtColumn([In()]
            int lColumnID, [In()]
            EDA_MEMBER_LOC eColumnEnd, [In()]
            double dBeamToMajorFaceAngle, [In, Out()]
            ref int plNumBeams, [In, Out()]
            ref int plNumBraces);

        /// <summary>
        /// The beam and brace outputs are each typed as one struct passed by reference, and each
        /// sits beside its count argument. plColumnAboveID comes back as a separate int.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetMemberInfoAtColumn([In()]
            int lColumnID, [In()]
            EDA_MEMBER_LOC eColumnEnd, [In()]
            double dBeamToMajorFaceAngle, [In, Out()]
            ref int plColumnAboveID, [In()]
            int lNumBeams, [In, Out()]
            ref BEAM_INFO_AT_COLUMN pBeamAtColumn, [In()]
            int lNumBraces, [In, Out()]
            ref BRACE_INFO_AT_COLUMN pBraceAtColumn);

        /// <summary>
        /// Three doubles come back through ref parameters. The int result is the native retval,
        /// separate from those outputs.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetBeamSpanInformation([In()]
            int lBeamID, [In, Out()]
            ref double pdLeftCantlLen, [In, Out()]
            ref double pdMidSpanLength, [In, Out()]
            ref double pdRightCantlLength);

        /// <summary>
        /// lStoryNoOrID and lWallGroupIndex select the group. Centroid, angle, wall count and wall
        /// list all come back through ref parameters, and the list is typed as a single int passed
        /// by reference.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetLatWallGroupGeom([In()]
            int lStoryNoOrID, [In()]
            int lWallGroupIndex, [In, Out()]
            ref int plWallGroupNumber, [In, Out()]
            ref double pdXCentroid, [In, Out()]
            ref double pdYCentroid, [In, Out()]
            ref double pdZCentroid, [In, Out()]
            ref double pdAngle, [In, Out()]
            ref int plNumWallsInGroup, [In, Out()]
            ref int plWallListInGroup);

        /// <summary>
        /// The property ID and its EUniqueMemberTypeID come back together, so the ID can be read
        /// against that type.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPolygonPropID([In()]
            int lPolygonID, [In, Out()]
            ref int plPropID, [In, Out()]
            ref EUniqueMemberTypeID pePropertyType);

        /// <summary>
        /// bClipToPerimeter is an int, so it is marshaled as a 32-bit value with no bool
        /// conversion. GetPolygonRawPointsArray takes the same polygon ID and flag plus lArraySize.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetNumPolygonRawPoints([In()]
            int lPolygonID, [In()]
            int bClipToPerimeter, [In, Out()]
            ref int plNumPoints);

        /// <summary>
        /// Besides the points written through paLoc, this call also writes area and perimeter
        /// through two ref doubles.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPolygonRawPointsArray([In()]
            int lPolygonID, [In()]
            int bClipToPerimeter, [In()]
            int lArraySize, [In, Out()]
            ref SCoordinate paLoc, [In, Out()]
            ref double pdArea, [In, Out()]
            ref double pdPerimeter);

        /// <summary>
        /// lMaxNumEdges and bAllowDuplicatePoints are inputs to the count. The next two calls take
        /// the same polygon ID plus an lPolygonIndex instead of these two settings.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetNumFinalPolygons([In()]
            int lPolygonID, [In()]
            int lMaxNumEdges, [In()]
            int bAllowDuplicatePoints, [In, Out()]
            ref int plNumPolygons);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetNumFinalPolygonPoints([In()]
            int lPolygonID, [In()]
            int lPolygonIndex, [In, Out()]
            ref int plNumPoints);

        /// <summary>
        /// Same output shape as GetPolygonRawPointsArray, but it is keyed by lPolygonIndex rather
        /// than by a clip flag.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetFinalPolygonPointsArray([In()]
            int lPolygonID, [In()]
            int lPolygonIndex, [In()]
            int lArraySize, [In, Out()]
            ref SCoordinate paLoc, [In, Out()]
            ref double pdArea, [In, Out()]
            ref double pdPerimeter);

        /// <summary>
        /// Returns an SFND_DATA struct by value as the retval, so this call has no ref outputs.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        SFND_DATA GetFndDimensionInfo([In()]
            int lFndID);

        /// <summary>
        /// The supporting member's ID and type arrive in two ref parameters. pbAtFoundation is an
        /// int flag written by native code.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetColumnSupportInfo([In()]
            int lColumnID, [In, Out()]
            ref int plMemberID, [In, Out()]
            ref EUniqueMemberTypeID peSupportType, [In, Out()]
            ref int pbAtFoundation);

        /// <summary>
        /// Writes a support type and ID for each of the wall's two ends. Unlike
        /// GetColumnSupportInfo, it has no retval.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetWallSupportInfo([In()]
            int lWallID, [In, Out()]
            ref EUniqueMemberTypeID peSupportTypeStart, [In, Out()]
            ref int plSupportIDStart, [In, Out()]
            ref EUniqueMemberTypeID peSupportTypeEnd, [In, Out()]
            ref int plSupportIDEnd);

        /// <summary>
        /// Looks up by plan coordinates and story rather than by member ID, and writes a type and
        /// ID as GetColumnSupportInfo does.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetMemberInfoAtPointOnStory([In()]
            double dX, [In()]
            double dY, [In()]
            int lStoryID, [In, Out()]
            ref EUniqueMemberTypeID peSupportType, [In, Out()]
            ref int plSupportID);
    }

    /// <summary>
    /// One grid line. eAxis and lUID have no setter here, so they can't be assigned through this
    /// interface; IModelGrids.Add is the member shown that takes an axis.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("472F3699-98EC-48E0-A2A1-5727A99C0EF7")]
    [ComImport()]
    public interface IModelGrid {
        
        [DispId(1)]
        int lUID {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// The getter and setter share DispId 2, forming a COM property get/put pair. The value
        /// travels as a BSTR both ways.
        /// </summary>
        [DispId(2)]
        string strLabel {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        [DispId(3)]
        EGridAxis eAxis {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        [DispId(4)]
        double dCoordinate_Angle {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// Each limit is a pair of read-write properties: an int switch, bApplyMinLimit or
        /// bApplyMaxLimit, next to a double value.
        /// </summary>
        [DispId(5)]
        int bApplyMinLimit {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        [DispId(6)]
        double dMinLimitValue {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(6)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        [DispId(7)]
        int bApplyMaxLimit {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(7)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        [DispId(8)]
        double dMaxLimitValue {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(8)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// Both label-display switches are ints rather than bools, so they cross the boundary as
        /// 32-bit values with no conversion.
        /// </summary>
        [DispId(9)]
        int bDisplayLabelAtI {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(9)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        [DispId(10)]
        int bDisplayLabelAtJ {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(10)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
    }

    /// <summary>
    /// Collection of IModelGrid objects. GetAt takes lIndex, while Get and Delete take lUID, the
    /// same name as the property IModelGrid exposes, so the two kinds of key should not be mixed.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0C3A7BA7-A2E8-497C-80D0-79A7E5B76883")]
    [ComImport()]
    public interface IModelGrids {

        /// <summary>
        /// The label goes over as a BSTR, and the new grid comes back as an IModelGrid interface
        /// pointer.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IModelGrid Add([In, MarshalAs(UnmanagedType.BStr)]
            string bstGridLabel, [In()]
            EGridAxis EGridAxis, [In()]
            double dGridCoord_Angle);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetCount();

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IModelGrid GetAt([In()]
            int lIndex);

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IModelGrid Get([In()]
            int lUID);

        /// <summary>
        /// varFilterCriteria is an object marshaled with UnmanagedType.Struct, which passes it as a
        /// VARIANT. The managed value's runtime type therefore sets the VARIANT type that native
        /// code receives.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Filter([In()]
            EGridFilter EGridFilter, [In, MarshalAs(UnmanagedType.Struct)]
            object varFilterCriteria);

        /// <summary>
        /// The int result is the native retval. A failing HRESULT throws instead of returning.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Delete([In()]
            int lUID);
    }

    /// <summary>
    /// Status tracking: action notifications, per-module light, status and redesign queries, a
    /// dirty flag, and lists of changed wall and opening UIDs. Several methods share names and
    /// shapes with IModelGeometry2 but have other DispIds, so each interface keeps its own order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("13A8D8F2-722A-4722-A48D-9AF70F47C643")]
    [ComImport()]
    public interface IModelStatus1 {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeModelStatus();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KillModelStatus();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActionOccurred([In()]
            int lWhichAction);

        /// <summary>
        /// Takes the same action argument as ActionOccurred, plus two counts passed as plain ints.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActionWithCountOccurred([In()]
            int lWhichAction, [In()]
            int lCount1, [In()]
            int lCount2);

        /// <summary>
        /// Like the other WHICHMODULE queries, this writes its answer through a ref parameter and
        /// returns nothing.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLightFor([In()]
            WHICHMODULE eWhich, [In, Out()]
            ref module_status_light peLight);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RedesignMe([In()]
            WHICHMODULE eWhich, [In, Out()]
            ref int pbRedesignFlag);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WhatsMyStatus([In()]
            WHICHMODULE eWhich, [In, Out()]
            ref model_status peStatus);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowModStatDialogFor([In()]
            WHICHMODULE eWhich);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();

        /// <summary>
        /// The flag comes back as an int through the ref parameter, not as a return value.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsModelDirty([In, Out()]
            ref int plDirtyFlag);

        [DispId(11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetInterfacePointer([In()]
            ref System.Guid riid);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetDispInterfacePointerByEnum([In()]
            EINTERFACES nInterface);

        /// <summary>
        /// Returns an int retval and also writes an int through bDesignIsValid, so these are two
        /// separate outputs.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int DesignIsValid([In()]
            WHICHMODULE eWhich, [In, Out()]
            ref int bDesignIsValid);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLastError([In, Out(), MarshalAs(UnmanagedType.BStr)]
            ref string pbstrShortError, [In, Out(), MarshalAs(UnmanagedType.BStr)]
            ref string pbstrLongError, [In, Out()]
            ref int plErrorID);

        /// <summary>
        /// Writes a rein_change_type for the module through a ref parameter, and also returns an
        /// int retval.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ReinTableChanged([In()]
            WHICHMODULE eWhich, [In, Out()]
            ref rein_change_type peChanged);

        /// <summary>
        /// GetNumWallChanges reports a count. GetWallChanges takes plMaxList by reference, so
        /// native code both reads it and may write it back, and it types the UID list as a single
        /// int passed by reference.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNumWallChanges([In, Out()]
            ref int plNum);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetWallChanges([In, Out()]
            ref int plMaxList, [In, Out()]
            ref int plWallUIDs);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetWallChanges();

        /// <summary>
        /// The opening-change members repeat the wall-change shape: count, fetch with plMaxList,
        /// then reset.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNumOpeningChanges([In, Out()]
            ref int plNum);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOpeningChanges([In, Out()]
            ref int plMaxList, [In, Out()]
            ref int plOpeningUIDs);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetOpeningChanges();
    }

    /// <summary>
    /// Analysis node. It has identity and location properties, plus results for all cases or for
    /// one analysis case.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("2439B2B3-30C5-4061-8558-B51E3F4044A6")]
    [ComImport()]
    public interface INode {
        
        /// <summary>
        /// lUniqueID, lIndex and lLabel are three separate read-write int properties, so a value
        /// read from one is not interchangeable with another.
        /// </summary>
        [DispId(1)]
        int lUniqueID {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(1)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// SCoordinate is returned by value, so changing a field of the returned copy does not
        /// reach the node. To move it, assign a whole SCoordinate through the setter.
        /// </summary>
        [DispId(2)]
        SCoordinate sLocation {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        [DispId(3)]
        int lIndex {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Methods and properties interleave in DispId order, which is also vtable order, so this
        /// method must stay between lIndex and eSource.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IMemberForces GetReactions();
        [DispId(5)]
        ENODESOURCE eSource {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDisplacements GetDisplacements();
        [DispId(7)]
        int lLabel {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [DispId(7)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Takes an analysis case ID and returns one IDisplacement, whereas GetDisplacements takes
        /// no argument and returns IDisplacements.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDisplacement GetDisplacement([In()]
            int lAnalysisCaseID);

        /// <summary>
        /// Same split for reactions: this returns an IMemberForce for one case, while GetReactions
        /// takes nothing and returns IMemberForces.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IMemberForce GetReaction([In()]
            int lAnalysisCaseID);
    }
}
