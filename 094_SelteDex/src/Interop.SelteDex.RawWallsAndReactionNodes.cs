/*
 * Declares COM interfaces through which managed code reaches native objects for wall openings,
 * wall section cuts and reaction nodes, along with the collections that hold them. Each interface
 * is bound by its Guid to a native interface. Every member is an InternalCall stub with no managed
 * body, so the runtime forwards each call to the underlying native object. The collection
 * interfaces return the item interfaces from their lookup and add members. Member order has to
 * match the native vtable, because the runtime assigns slots by declaration position, not by
 * DispId.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid means a cast of a native object to this interface succeeds only if
    /// the object answers QueryInterface for this exact interface ID. The Guid text must stay
    /// identical to the native definition.
    /// </summary>
    [ComImport()]
    [Guid("CA11A7EC-617F-481A-BF06-0E7B3D0DA77A")]
    [TypeLibType(((short)(4160)))]
    public interface IRawWallOpenings {

        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from the native call is raised as an
        /// exception. The int seen here is therefore the native method's retval output, not a
        /// status code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();

        /// <summary>
        /// Get is keyed by the lUID argument, while GetAt is keyed by lIndex. Walking the
        /// collection means pairing GetAt with the value from GetCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallOpening Get([In()] int lUID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallOpening GetAt([In()] int lIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int Delete([In()] int lUID);

        /// <summary>
        /// MarshalAs Interface makes the runtime wrap the returned native pointer in a managed
        /// wrapper that implements IRawWallOpening.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallOpening Add([In()] EDA_MEMBER_LOC eRefCorner, [In()] double dHorizontalLoc, [In()] double dVerticalLoc, [In()] double dOpeningWidth, [In()] double dOpeningHeight);

        /// <summary>
        /// Add2 repeats Add's five arguments and appends one int. Because the two occupy
        /// consecutive vtable slots, removing or reordering either one shifts every slot after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallOpening Add2([In()] EDA_MEMBER_LOC eRefCorner, [In()] double dHorizontalLoc, [In()] double dVerticalLoc, [In()] double dOpeningWidth, [In()] double dOpeningHeight, [In()] int lDistributePressure);
    }

    /// <summary>
    /// Properties here are declared as separate get and set accessors that share one DispId. Each
    /// accessor takes its own vtable slot in order, so adding a setter to a read-only property such
    /// as lUID would misalign every later member.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("D0F853DC-8B04-4477-BFA4-6751C19BB12B")]
    public interface IRawWallSectionCut {

        [DispId(1)]
        int lUID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }

        [DispId(2)]
        string strLabel {
            // The label crosses the boundary as a BSTR in both directions, as the get return and
            // set parameter attributes specify.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        EMemberOrientation eOrientation {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In()]
            set;
        }

        [DispId(4)]
        int lStartMemberUID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            set;
        }

        [DispId(5)]
        int lStartEdgeIndex {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            set;
        }

        [DispId(6)]
        double dStartOffset {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            set;
        }

        [DispId(7)]
        int lEndMemberUID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            set;
        }

        [DispId(8)]
        int lEndEdgeIndex {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: In()]
            set;
        }

        [DispId(9)]
        double dEndOffset {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Flags such as this one are typed as int rather than bool, so the raw 32-bit value passes
        /// through unchanged with no boolean conversion by the marshaller.
        /// </summary>
        [DispId(10)]
        int bIncBoundaryElements {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: In()]
            set;
        }

        /// <summary>
        /// GetForce takes a single load case ID, whereas GetForcesForLoadCases takes the IDs packed
        /// in a DAArray interface and returns a force collection instead of one force.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForce GetForce([In()] EAnalysisResultType eAnalysisType, [In()] int lAnalysisLoadCaseID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForces GetForcesForLoadCases([In()] EAnalysisResultType eAnalysisType, [In()] [MarshalAs(UnmanagedType.Interface)] DAArray paAnalysisLoadCaseIDs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DAArray GetCutMembers();

        /// <summary>
        /// Both coordinates are written by the native side through out parameters, so the caller's
        /// variables need no initial value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        int GetCoordinates(out SCoordinate pStartPoint, out SCoordinate pEndPoint);

        /// <summary>
        /// eStatus has only a getter, so it takes one vtable slot instead of two.
        /// </summary>
        [DispId(15)]
        EStateStatus eStatus {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(15)]
            get;
        }

        [DispId(16)]
        int bFullModule {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(16)]
            [param: In()]
            set;
        }
        
        [DispId(17)]
        int bAutoGenerated {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(17)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(17)]
            [param: In()]
            set;
        }
        
        [DispId(18)]
        int lWallDesignGroup {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(18)]
            [param: In()]
            set;
        }
        
        [DispId(19)]
        int lSectionCutWDGID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(19)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Each ref int reaches the native side as a pointer to an int. The declaration carries no
        /// length, so the count argument just before each pointer is the only size information
        /// passed. The cut line is given as separate X, Y and Z doubles rather than SCoordinate
        /// structures, and every force, moment and center value comes back through its own out
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        int GetForcesOnHorizontalPlane([In()] int lLoadCaseUID, [In()] int lNumWallUIDs, [In()] ref int palWallUIDs, [In()] int lNumBeamUIDs, [In()] ref int palBeamUIDs, [In()] int lNumColumnUIDs, [In()] ref int palColumnUIDs, [In()] double dCutStartX, [In()] double dCutStartY, [In()] double dCutEndX, [In()] double dCutEndY, [In()] double dCutZ, out double pdFX_g, out double pdFY_g, out double pdFZ_g, out double pdMX_g, out double pdMY_g, out double pdMZ_g, out double pdCenterX, out double pdCenterY, out double pdCenterZ);

        /// <summary>
        /// bCompound is an int flag, like the other b-prefixed members, and is passed through
        /// unconverted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallBarPlacements GetCutBars([In()] int bCompound);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPoints GetPolygonPoints([In()] int bCompound);

        /// <summary>
        /// This vertical-plane variant takes one wall UID and two full 3D points, unlike the
        /// horizontal version, which takes arrays of member UIDs and a single Z.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        int GetForcesOnVerticalPlane([In()] int lLoadCaseUID, [In()] int lWallUID, [In()] double dX1, [In()] double dY1, [In()] double dZ1, [In()] double dX2, [In()] double dY2, [In()] double dZ2, out double pdFX, out double pdFY, out double pdFZ, out double pdMX, out double pdMY, out double pdMZ);

        /// <summary>
        /// GetForceSets returns the stored force sets. ClearForceSets and ClearComboForceSets are
        /// separate calls, each in its own slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCutForceSets GetForceSets();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        void ClearForceSets();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        void ClearComboForceSets();

        /// <summary>
        /// This property follows methods up to DispId 26. Its vtable position comes from where it
        /// is declared, which is why new members can only be appended.
        /// </summary>
        [DispId(27)]
        int lStartMemberOwnerUID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(27)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(27)]
            [param: In()]
            set;
        }

        /// <summary>
        /// GetForces takes no load case argument, unlike GetForce and GetForcesForLoadCases above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMemberForces GetForces([In()] EAnalysisResultType eAnalysisType);

        [DispId(29)]
        int bThirdParty {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(29)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(29)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Follows the same collection pattern as IRawWallOpenings, with extra Filter and Clear
    /// members.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("E0DABEAE-0F06-4187-AC53-78D82356159B")]
    public interface IRawWallSectionCuts {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallSectionCut Get([In()] int lUID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallSectionCut GetAt([In()] int lIndex);

        /// <summary>
        /// Add describes a cut by start and end member UIDs, edge indexes and offsets, whereas
        /// AddRaw below takes only two coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallSectionCut Add([In()] [MarshalAs(UnmanagedType.BStr)] string bstrLabel, [In()] EMemberOrientation eOrientation, [In()] int lStartMemberUID, [In()] int lStartEdgeIndex, [In()] double dStartOffset, [In()] int lEndMemberUID, [In()] int lEndEdgeIndex, [In()] double dEndOffset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int Delete([In()] int lUID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRawWallSectionCut AddRaw([In()] SCoordinate sStartPoint, [In()] SCoordinate sEndPoint);

        /// <summary>
        /// MarshalAs Struct sends the object as a VARIANT, so the criteria argument can carry any
        /// value the VARIANT marshaller accepts. The int result is the native retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int Filter([In()] ERawWallSectionCutFilter eSectionCutFilter, [In()] [MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);

        /// <summary>
        /// bClearAutoGenOnly is an int flag whose value is passed straight to the native Clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Clear([In()] int bClearAutoGenOnly);
    }

    /// <summary>
    /// Reaction nodes expose reactions both for all cases at once, through GetReactions, and for
    /// one analysis case, through GetReaction. Both take a force-source selector.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("3A74BDC5-5901-4E00-BC0F-EF7B57C1BFCB")]
    public interface IReactionNode {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DAArray GetMembersAtReactionNode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPointLoads GetReactions([In()] EFrameMemberForceSource eFrameMemForceSource);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPointLoad GetReaction([In()] EFrameMemberForceSource eFrameMemForceSource, [In()] int lAnalysisCaseID);

        /// <summary>
        /// The property shares its type's name, which C# allows. Inside this interface, the
        /// compiler resolves SCoordinate as the type or as the member from context.
        /// </summary>
        [DispId(4)]
        SCoordinate SCoordinate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// This collection offers only positional access through GetAt plus Filter, and has no Get by
    /// UID, Add or Delete.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4160)))]
    [Guid("241FD0CF-43F6-45F6-B6E1-6023AA13EB91")]
    public interface IReactionNodes {

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IReactionNode GetAt([In()] int lIndex);

        /// <summary>
        /// The parameter has the same name as its enum type, which is legal. Its criteria travel as
        /// a VARIANT, just as in IRawWallSectionCuts.Filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int Filter([In()] EReactionNodeFilter EReactionNodeFilter, [In()] [MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
    }
}
