/*
 * Declares two COM-imported dual interfaces that managed code uses to call an external COM server:
 * one manages a collection of floor types by count, position, UID, add, delete, filter and copy,
 * and the other reads analysis results such as member forces, end deflections, story mass and wind
 * exposure. Because both are ComImport, the runtime sends every call to the COM object, marshals
 * strings as BSTR and returns objects as interface pointers. Results come back through ref
 * parameters, so callers pass assigned variables and read them after the call.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For the early-bound side of this dual interface, declaration order fixes the vtable slot of
    /// each method, so members must keep their order; the DispIds serve late-bound IDispatch
    /// callers and must match the server's.
    /// </summary>
    [ComImport, Guid("0CE2BB50-C577-4EBB-9CC5-60EB55E1F64B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFloorTypes
    {
        /// <summary>
        /// GetCount and GetAt let a caller walk the collection by position, while Get at DispId 3
        /// looks an entry up by the UID it is given, which is a separate key from the position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType GetAt([In] int lIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType Get([In] int lUID);
        /// <summary>
        /// The name is sent as a BSTR, and the new entry comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType Add([In, MarshalAs(UnmanagedType.BStr)] string strFloorTypeName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int Delete([In] int lUID);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so
        /// varFilterCriteria can carry any automation-compatible value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        int Filter([In] EFloorTypeFilter eFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        /// <summary>
        /// The selector here is unsigned; Copy2 takes the same selector as a signed int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType Copy([In] int lSrcIndex, [In, MarshalAs(UnmanagedType.BStr)] string strFloorTypeName, [In] uint dwWhatToCopy);
        /// <summary>
        /// Keep this member in place: removing it would shift Copy2 into this vtable slot and
        /// early-bound calls to Copy2 would reach the wrong method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void MSIWorkaround_EFloorTypeElements_DO_NOT_CALL([In] EFloorTypeElements eElement);
        /// <summary>
        /// To pass a Copy selector above int.MaxValue, cast it unchecked: 0x80000000 becomes
        /// -2147483648 with the same bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFloorType Copy2([In] int lSrcIndex, [In, MarshalAs(UnmanagedType.BStr)] string strFloorTypeName, [In] int lWhatToCopy);
    }

    /// <summary>
    /// The same slot-order rule applies here, and each getter fills its ref parameters in place
    /// instead of returning a value.
    /// </summary>
    [ComImport, Guid("32ADDB00-AEDB-460D-A9B3-E116A2A5C1C6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IForces1
    {
        /// <summary>
        /// Both strings are marshalled as BSTR in each direction, so whatever the caller passes in
        /// is replaced by the server's text, and lErrorID is overwritten the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int lErrorID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void SetAnalysisResultsInvalid();
        /// <summary>
        /// The six ref doubles each receive one force component for the beam, load case and
        /// location; C# requires them to be assigned before the call because they are ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void GetLatBeamForcesLeftAt([In] int lBeamID, [In] int lLoadCase, [In] double dLocation, [In, Out] ref double pdAxial, [In, Out] ref double pdMajMom, [In, Out] ref double pdMinMom, [In, Out] ref double pdMajShear, [In, Out] ref double pdMinShear, [In, Out] ref double pdTorsion);
        /// <summary>
        /// Unlike the lateral call, this takes no load case and returns five moment-and-shear
        /// pairs, ten values in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void GetGravBeamForcesLeftAt([In] int lBeamID, [In] double dLocation, [In, Out] ref double pdDeadMoment, [In, Out] ref double pdDeadShear, [In, Out] ref double pdCDMoment, [In, Out] ref double pdCDShear, [In, Out] ref double pdCLMoment, [In, Out] ref double pdCLShear, [In, Out] ref double pdPosLiveMoment, [In, Out] ref double pdPosLiveShear, [In, Out] ref double pdNegLiveMoment, [In, Out] ref double pdNegLiveShear);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void GetColForcesForLCase([In] int lColumnID, [In] int lLoadCase, [In, Out] ref double pdAxial, [In, Out] ref double pdMajMomI, [In, Out] ref double pdMinMomI, [In, Out] ref double pdMajShearI, [In, Out] ref double pdMinShearI, [In, Out] ref double pdTorsionI, [In, Out] ref double pdMajMomJ, [In, Out] ref double pdMinMomJ, [In, Out] ref double pdMajShearJ, [In, Out] ref double pdMinShearJ, [In, Out] ref double pdTorsionJ);
        /// <summary>
        /// Nine outputs: the dead value, then four positive and four negative live-load categories
        /// in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void GetGrvColForcesForLCase([In] int lColumnID, [In, Out] ref double pdDead, [In, Out] ref double pdPosLLRed, [In, Out] ref double pdPosLLNonRed, [In, Out] ref double pdPosLLStorage, [In, Out] ref double pdPosLLRoof, [In, Out] ref double pdNegLLRed, [In, Out] ref double pdNegLLNonRed, [In, Out] ref double pdNegLLStorage, [In, Out] ref double pdNegLLRoof);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void Reset();
        /// <summary>
        /// Only axial, major moment and major shear are returned here; GetLatWallForcesAsBeam gives
        /// six components per side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void GetLatWallForces([In] int lWallID, [In] int lLoadCase, [In, Out] ref double dAxial, [In, Out] ref double dMajMom, [In, Out] ref double dMajShear);
        /// <summary>
        /// The wall group is addressed by story plus group index, not by a single ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void GetLatWallGroupForces([In] int lStoryNoOrID, [In] int lWallGroupIndex, [In] int lLoadCase, [In, Out] ref double pdAxial, [In, Out] ref double pdMajMoment, [In, Out] ref double pdMinMoment, [In, Out] ref double pdMajShear, [In, Out] ref double pdMinShear, [In, Out] ref double pdTorsion);
        /// <summary>
        /// Twelve outputs: three displacements and three rotations at the left end, then the same
        /// six at the right end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void GetLatBeamEndDeflection([In] int lBeamID, [In] int lLoadCase, [In, Out] ref double dX_Disp_Left, [In, Out] ref double dY_Disp_Left, [In, Out] ref double dZ_Disp_Left, [In, Out] ref double dX_Rot_Left, [In, Out] ref double dY_Rot_Left, [In, Out] ref double dZ_Rot_Left, [In, Out] ref double dX_Disp_Right, [In, Out] ref double dY_Disp_Right, [In, Out] ref double dZ_Disp_Right, [In, Out] ref double dX_Rot_Right, [In, Out] ref double dY_Rot_Right, [In, Out] ref double dZ_Rot_Right);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void GetLatColumnEndDeflection([In] int lColumnID, [In] int lLoadCase, [In, Out] ref double dX_Disp_Top, [In, Out] ref double dY_Disp_Top, [In, Out] ref double dZ_Disp_Top, [In, Out] ref double dX_Rot_Top, [In, Out] ref double dY_Rot_Top, [In, Out] ref double dZ_Rot_Top, [In, Out] ref double dX_Disp_Bot, [In, Out] ref double dY_Disp_Bot, [In, Out] ref double dZ_Disp_Bot, [In, Out] ref double dX_Rot_Bot, [In, Out] ref double dY_Rot_Bot, [In, Out] ref double dZ_Rot_Bot);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void GetLatBraceEndDeflection([In] int lBraceNum, [In] int lLoadCase, [In, Out] ref double dX_Disp_Top, [In, Out] ref double dY_Disp_Top, [In, Out] ref double dZ_Disp_Top, [In, Out] ref double dX_Rot_Top, [In, Out] ref double dY_Rot_Top, [In, Out] ref double dZ_Rot_Top, [In, Out] ref double dX_Disp_Bot, [In, Out] ref double dY_Disp_Bot, [In, Out] ref double dZ_Disp_Bot, [In, Out] ref double dX_Rot_Bot, [In, Out] ref double dY_Rot_Bot, [In, Out] ref double dZ_Rot_Bot);
        /// <summary>
        /// lRigid and lLumpFlag are returned as ints, and the other seven outputs are doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void GetMassInfo([In] int lStoryNoOrID, [In, Out] ref int lRigid, [In, Out] ref double dMass, [In, Out] ref double dMassMomI, [In, Out] ref double dXCenterOfMass, [In, Out] ref double dYCenterOfMass, [In, Out] ref double dXEcc, [In, Out] ref double dYEcc, [In, Out] ref int lLumpFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void GetWindExposureInfo([In] int lStoryNoOrID, [In, Out] ref double dMinX, [In, Out] ref double dMaxX, [In, Out] ref double dMinY, [In, Out] ref double dMaxY, [In, Out] ref int lExposureFlag, [In, Out] ref double dParapetHeight);
        /// <summary>
        /// The outputs are two groups of six, the IK side and then the JL side, in the same
        /// component order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void GetLatWallForcesAsBeam([In] int lWallID, [In] int lLoadCase, [In, Out] ref double dAxial_IK, [In, Out] ref double dMajMom_IK, [In, Out] ref double dMajShear_IK, [In, Out] ref double dMinMom_IK, [In, Out] ref double dMinShear_IK, [In, Out] ref double dTorsion_IK, [In, Out] ref double dAxial_JL, [In, Out] ref double dMajMom_JL, [In, Out] ref double dMajShear_JL, [In, Out] ref double dMinMom_JL, [In, Out] ref double dMinShear_JL, [In, Out] ref double dTorsion_JL);
        /// <summary>
        /// 0x10 is 16, continuing the decimal sequence after 15.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void GetLatWallGroupForcesAsBeam([In] int lStoryNoOrID, [In] int lWallGroupIndex, [In] int lLoadCase, [In, Out] ref double dAxial_IK, [In, Out] ref double dMajMom_IK, [In, Out] ref double dMajShear_IK, [In, Out] ref double dMinMom_IK, [In, Out] ref double dMinShear_IK, [In, Out] ref double dTorsion_IK, [In, Out] ref double dAxial_JL, [In, Out] ref double dMajMom_JL, [In, Out] ref double dMajShear_JL, [In, Out] ref double dMinMom_JL, [In, Out] ref double dMinShear_JL, [In, Out] ref double dTorsion_JL);
        /// <summary>
        /// Six enum-and-value pairs are filled: major and minor for columns, beams and braces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void GetCriteriaEffectiveLength([In, Out] ref EKFAC_ASSIGN peColumnMajor, [In, Out] ref double pdColumnMajorValue, [In, Out] ref EKFAC_ASSIGN peColumnMinor, [In, Out] ref double pdColumnMinorValue, [In, Out] ref EKFAC_ASSIGN peBeamMajor, [In, Out] ref double pdBeamMajorValue, [In, Out] ref EKFAC_ASSIGN peBeamMinor, [In, Out] ref double pdBeamMinorValue, [In, Out] ref EKFAC_ASSIGN peBraceMajor, [In, Out] ref double pdBraceMajorValue, [In, Out] ref EKFAC_ASSIGN peBraceMinor, [In, Out] ref double pdBraceMinorValue);
        /// <summary>
        /// riid goes by ref so that COM receives a pointer to the GUID, and the result is a raw
        /// IUnknown that the caller must cast to the interface it asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetInterfacePointer([In] ref Guid riid);
        /// <summary>
        /// The result is marshalled as IDispatch and is chosen by an enum value instead of a GUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
		/// <summary>
		/// DispId 20 is decimal and follows 0x13, which is 19.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
		int ReplaceDeadLoadWithConstStageResults();
	}
}
