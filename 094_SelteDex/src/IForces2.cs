/*
 * Declares a COM dual interface for reading force results from an external component. Members can
 * be called through the vtable or late-bound through IDispatch using each listed DispId. Most
 * queries take an element ID and a location or load/analysis case selector. They return results
 * through ref doubles or SForce structures, which are marshaled both in and out so the callee can
 * overwrite them. GetNumAnalysisCases, GetAnalysisCasesIDArray, GetAnalysisCaseInfo and the
 * member-force queries all take the same EAnalysisResultType selector.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means nothing here is implemented in managed code, so a COM object is cast to this
    /// type. The cast queries for the GUID below and fails if the object does not expose that
    /// interface ID.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("FD4F2647-0317-43B3-A023-6FFC3EFB880D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IForces2 {
        /// <summary>
        /// The interface ID is passed by reference, and the result is marshaled as a raw IUnknown
        /// into an object.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetInterfacePointer([In()] ref System.Guid riid);
        
        /// <summary>
        /// Unlike GetInterfacePointer, the target is picked by an EINTERFACES value and comes back
        /// marshaled as IDispatch.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([In()] EINTERFACES nInterface);
        
        [DispId(3)]
        void Reset();

        /// <summary>
        /// There are fourteen ref doubles, filled as moment/shear pairs per load category. Because
        /// the method returns void, no status value comes back.
        /// </summary>
        [DispId(4)]
        void GetGravBeamForcesLeftAt(
            [In()] int lBeamID, 
            [In()] double dLocation, 
            [Out(), In()] ref double pdDeadMoment, 
            [Out(), In()] ref double pdDeadShear, 
            [Out(), In()] ref double pdCDMoment, 
            [Out(), In()] ref double pdCDShear, 
            [Out(), In()] ref double pdCLMoment, 
            [Out(), In()] ref double pdCLShear, 
            [Out(), In()] ref double pdPosLiveMoment, 
            [Out(), In()] ref double pdPosLiveShear, 
            [Out(), In()] ref double pdNegLiveMoment, 
            [Out(), In()] ref double pdNegLiveShear, 
            [Out(), In()] ref double pdPosRoofLiveMoment, 
            [Out(), In()] ref double pdPosRoofLiveShear, 
            [Out(), In()] ref double pdNegRoofLiveMoment, 
            [Out(), In()] ref double pdNegRoofLiveShear);

        /// <summary>
        /// Axial force is reported once, then major/minor moment, major/minor shear and torsion are
        /// reported separately for the top and for the bottom, eleven values in all.
        /// </summary>
        [DispId(5)]
        int GetLatBraceForces(
            [In()] int lBraceID, 
            [In()] int lLoadCase, 
            [Out(), In()] ref double pdAxial, 
            [Out(), In()] ref double pdMajMomTop, 
            [Out(), In()] ref double pdMinMomTop, 
            [Out(), In()] ref double pdMajShearTop, 
            [Out(), In()] ref double pdMinShearTop, 
            [Out(), In()] ref double pdTorsionTop, 
            [Out(), In()] ref double pdMajMomBot, 
            [Out(), In()] ref double pdMinMomBot, 
            [Out(), In()] ref double pdMajShearBot, 
            [Out(), In()] ref double pdMinShearBot, 
            [Out(), In()] ref double pdTorsionBot);

        /// <summary>
        /// The SAnalysisCaseInfo structure is passed by ref, so the callee writes its fields in
        /// place. The parameter name is kept as spelled.
        /// </summary>
        [DispId(6)]
        int GetAnalysisCaseInfo(
            [In()] int lAnalysisCaseID, 
            [In()] EAnalysisResultType eAnalysisReultType, 
            [Out(), In()] ref SAnalysisCaseInfo psAnalysisCaseInfo);

        [DispId(7)]
        int GetNumAnalysisCases(
            [In()] EAnalysisResultType eAnalysisReultType, 
            [Out(), In()] ref int plNumAnalysisCases);

        [DispId(8)]
        int GetAnalysisCasesIDArray(
            [In()] EAnalysisResultType eAnalysisReultType, 
            [Out(), In()] ref int palAnalysisCaseIDs);

        /// <summary>
        /// Flags in this interface, such as bApplyLLReduction, are declared as int rather than
        /// bool, so the caller passes the integer value directly.
        /// </summary>
        [DispId(9)]
        int GetMemberForces(
            [In()] int lMemberID, 
            [In()] EDA_MEMBER_LOC eLocation, 
            [In()] int lAnalysisCaseID, 
            [In()] EAnalysisResultType eAnalysisReultType, 
            [In()] int bApplyLLReduction, 
            [Out(), In()] ref SForce psMemForces);
        
        /// <summary>
        /// Same shape as GetMemberForces, but the point is given as a double relative location
        /// instead of an EDA_MEMBER_LOC value. The parameter shares its enum type's name, which C#
        /// allows.
        /// </summary>
        [DispId(10)]
        int GetMemberForcesLeftAt(
            [In()] int lMemberID, 
            [In()] double dRelativeLocation, 
            [In()] int lAnalysisCaseID, 
            [In()] EAnalysisResultType EAnalysisResultType, 
            [In()] int bApplyLLReduction, 
            [Out(), In()] ref SForce psMemForces);
        
        /// <summary>
        /// The input SForce is passed by value, so the caller's copy is untouched; only
        /// psMemberForceGlobal receives output.
        /// </summary>
        [DispId(11)]
        int GetValuesInNewCoordinate(
            [In()] int lOriginalMemberID, 
            [In()] EDA_MEMBER_LOC eLocOrigMember, 
            [In()] int lFinalMemberID, 
            [In()] EDA_MEMBER_LOC eLocFinalMember, 
            [In()] SForce sMemberForceLocal, 
            [Out(), In()] ref SForce psMemberForceGlobal);

        /// <summary>
        /// Each string is marshaled as a BSTR in both directions, so the runtime converts whatever
        /// the callee writes back into a managed string.
        /// </summary>
        [DispId(12)]
        void GetLastError(
            [Out(), In(), MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, 
            [Out(), In(), MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, 
            [Out(), In()] ref int plErrorID);

        [DispId(13)]
        void GetColForcesForLCase(
            [In()] int lColumnID, 
            [In()] int lLoadCase, 
            [Out(), In()] ref double pdAxialI, 
            [Out(), In()] ref double pdMajMomI, 
            [Out(), In()] ref double pdMinMomI, 
            [Out(), In()] ref double pdMajShearI, 
            [Out(), In()] ref double pdMinShearI, 
            [Out(), In()] ref double pdTorsionI, 
            [Out(), In()] ref double pdAxialJ, 
            [Out(), In()] ref double pdMajMomJ, 
            [Out(), In()] ref double pdMinMomJ, 
            [Out(), In()] ref double pdMajShearJ, 
            [Out(), In()] ref double pdMinShearJ, 
            [Out(), In()] ref double pdTorsionJ);
        
        /// <summary>
        /// The results come back as two SForce structures, a positive one and a negative one.
        /// </summary>
        [DispId(14)]
        int GetConcBeamLiveEnvLeftAt(
            [In()] int lBeamUID, 
            [In()] double dLoc, 
            [Out(), In()] ref SForce psPosForces, 
            [Out(), In()] ref SForce psNegForces);

        /// <summary>
        /// Eight ref doubles are filled for the column chosen by lColumnID under the given
        /// EColSkipPat value.
        /// </summary>
        [DispId(15)]
        int GetConcColumnLiveSkipCase(
            [In()] int lColumnID, 
            [In()] EColSkipPat eSkipPattern, 
            [Out(), In()] ref double pdMxTop, 
            [Out(), In()] ref double pdMyTop, 
            [Out(), In()] ref double pdMxBot, 
            [Out(), In()] ref double pdMyBot, 
            [Out(), In()] ref double pdAxial, 
            [Out(), In()] ref double pdTorsion, 
            [Out(), In()] ref double pdVx, 
            [Out(), In()] ref double pdVy);
    }
}
