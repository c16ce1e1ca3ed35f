/*
 * Declares a COM interface through which managed code reads and writes analysis settings held by a
 * native component. Most Get methods fill variables the caller passes by reference, and the
 * matching Set methods take the same settings in the same order, so a caller can read, change and
 * write back one group at a time. The runtime, not C#, supplies every method body and routes each
 * call to the COM object behind the interface. The caller obtains that object elsewhere and casts
 * it to this type. When the native side reports a failure, the runtime throws an exception, and
 * GetLastError returns a short text, a long text and a numeric identifier.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identifier used when the runtime asks the object for this
    /// interface, and ComImport means no managed class implements it. TypeLibType 0x1040 combines
    /// the dual and dispatchable flags, so calls can go through the vtable or through IDispatch by
    /// DispId. Vtable calls depend on declaration order matching the native layout, so reordering
    /// or inserting members breaks them, and changing a DispId breaks late-bound calls.
    /// </summary>
    [Guid("3F82D5C4-88E2-4FA7-8CEA-FE6C2696241D"), TypeLibType((short) 0x1040), ComImport]
    public interface IConcAnalysisState1
    {
        /// <summary>
        /// With [In, Out] ref, the current values go to the component and whatever it writes comes
        /// back. C# requires each variable to be assigned before the call, so callers pass starting
        /// values such as zero or null. The BStr strings cross as COM BSTRs, allocated and freed by
        /// the marshaler rather than by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void GetAssignSidesway([In, Out] ref int nSelectMajor, [In, Out] ref int nSelectMinor, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrGlobalMajor, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrGlobalMinor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void GetAssignKFactor([In, Out] ref int nSelectMajor, [In, Out] ref int nSelectMinor, [In, Out] ref double dKx, [In, Out] ref double dKy, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrGlobalMajor, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrGlobalMinor);
        /// <summary>
        /// This Set method takes references, but [In] marks the data as flowing only to the
        /// component. Callers still need assigned variables and should not rely on reading results
        /// back from them.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAssignSidesway([In] ref int pnSelectMajor, [In] ref int pnSelectMinor);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetAssignKFactor([In] ref int pnSelectMajor, [In] ref int pnSelectMinor, [In] ref double pdKx, [In] ref double pdKy);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCriteriaSidesway([In, Out] ref int pnSelection, [In, Out] ref int pbGlobalX, [In, Out] ref int pbGlobalY, [In, Out] ref double pdDegX, [In, Out] ref double pdDegY);
        /// <summary>
        /// Unlike the reference-based setters above, these arguments go by value. Their order
        /// mirrors GetCriteriaSidesway, so the variables filled by that call can be passed straight
        /// back after editing.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCriteriaSidesway([In] int nSelection, [In] int bGlobalX, [In] int bGlobalY, [In] double dDegX, [In] double dDegY);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCriteriaKFactor([In, Out] ref int pnKxSel, [In, Out] ref int pnKySel, [In, Out] ref double pdKx, [In, Out] ref double pdKy);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetCriteriaKFactor([In] int nKxSel, [In] int nKySel, [In] double dKx, [In] double dKy);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCriteriaAnalysis([In, Out] ref int plNumStations, [In, Out] ref double pdMaxSpc, [In, Out] ref int plREZ_RadioState, [In, Out] ref double pdREZPerc, [In, Out] ref double pdTorConstRed, [In, Out] ref int pbSkipLoadBL, [In, Out] ref int pbSkipLoadNOBl, [In, Out] ref int pbLLR, [In, Out] ref int pbColSlend, [In, Out] ref int pbPin, [In, Out] ref int plConstrainRigidDiapSloped, [In, Out] ref int plSaveResultsForDisplay);
        /// <summary>
        /// The first ten arguments go by reference and the last two by value. When feeding in the
        /// variables read by GetCriteriaAnalysis, the ref keyword must be dropped on exactly those
        /// last two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void SetCriteriaAnalysis([In] ref int plNumStations, [In] ref double pdMaxSpc, [In] ref int plREZ_RadioState, [In] ref double pdREZPerc, [In] ref double pdTorConstRed, [In] ref int pbSkipLoadBL, [In] ref int pbSkipLoadNOBl, [In] ref int pbLLR, [In] ref int pbColSlend, [In] ref int pbPin, [In] int lConstrainRigidDiapSloped, [In] int lSaveResultsForDisplay);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void GetCriteriaBracing([In, Out] ref int plSlabBracing, [In, Out] ref double pdBracingAngle);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void SetCriteriaBracing([In] ref int plSlabBracing, [In] ref double pdBracingAngle);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void SetRAMConcLdCaseFlags([In] int lDead, [In] int lLive, [In] int lRoof, [In] int lBal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void GetAssignBeamLineDefaults([In, Out] ref double pdAngleVar, [In, Out] ref double pdOffset, [In, Out] ref int plAutoFixity);
        /// <summary>
        /// The returned object is the interface the component hands back for the given identifier,
        /// wrapped for managed use. The caller casts it to the expected interface type. The Guid is
        /// passed by reference because COM passes interface identifiers by pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object GetInterfacePointer([In] ref System.Guid riid);
        /// <summary>
        /// The result comes back as an IDispatch-wrapped object, so it suits late-bound calls by
        /// DispId rather than a typed vtable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int plErrorID);
        /// <summary>
        /// PreserveSig is not set, so the runtime checks the native status code itself and throws
        /// on failure. The int returned here is the method's own result value, not that status. The
        /// same holds for the other int-returning members below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        int GetConceptSelectionAtStory([In] int lStoryID, [In, Out] ref int plUseConceptForces);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SetConceptSelectionAtStory([In] int lStoryID, [In] int lUseConceptForces);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        int GetColForceSource([In, Out] ref int plUseConceptForces);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        int SetColForceSource([In] int lUseConceptForces);
        /// <summary>
        /// Both the return value and the referenced variable carry data back, so callers should
        /// keep both.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        int GetBalancedLoadExistsFlag([In, Out] ref int plBalLoad);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void GetMoreCriteriaAnalysis([In, Out] ref int pbPinTransferMembers, [In, Out] ref int pbPinTop, [In, Out] ref int pbOOC, [In, Out] ref int pnBeamTorStiff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        void SetMoreCriteriaAnalysis([In] int bPinTransferMembers, [In] int bPinTop, [In] int bOOC, [In] int nBeamTorStiff);
        /// <summary>
        /// Unlike earlier getters, these parameters have no [In, Out] attributes. Plain ref still
        /// copies the values in and back out for these numeric types, so callers use them the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        void GetCriteriaAnalysis_Part3(ref double pdDistBetweenNodes, ref double pdMeshTol, ref double pdHardNodeDenFac, ref int plSolverType);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCriteriaAnalysis_Part3([In] double dDistBetweenNodes, [In] double dMeshTol, [In] double dHardNodeDenFac, [In] int lSolverType);
        /// <summary>
        /// Each of these two values is a plain int. Its meaning is defined by the component, not
        /// checked here.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCriteriaAnalysis_Part4(ref int pbConsiderLoadPolys, ref int pbIgnoreWallStiff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)]
        void SetCriteriaAnalysis_Part4([In] int bConsiderLoadPolys, [In] int bIgnoreWallStiff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        void GetCriteriaAnalysis_Part5(ref double pdMergeNodeTol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        void SetCriteriaAnalysis_Part5([In] double dMergeNodeTol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void GetCriteriaAnalysis_IncludeOutOfPlaneForHybrid(ref int pbIncludeOutOfPlaneForHybrid);
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCriteriaAnalysis_IncludeOutOfPlaneForHybrid([In] int bIncludeOutOfPlaneForHybrid);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        void GetCriteriaAnalysis_HangingColConvTol(ref double pdHangConvTol);
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCriteriaAnalysis_HangingColConvTol([In] double dHangConvTol);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        void GetCriteriaAnalysis_UseAllCPUs(ref int pbUseAllCPUs);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCriteriaAnalysis_UseAllCPUs([In] int bUseAllCPUs);
        /// <summary>
        /// Reads the value that SetFrameStatus writes. Because both methods use a plain int, any
        /// range check falls to the component.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFrameStatsu(ref int plFrameStatus);
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetFrameStatus([In] int lFrameStatus);
    }
}
