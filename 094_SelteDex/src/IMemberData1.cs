/*
 * Declares a COM interface whose methods look up and assign per-member data on an external COM
 * server: material and section properties, framing, K factors, sidesway, concrete bar and stirrup
 * settings, end releases and beam links. Each call is forwarded by the runtime to the native
 * object, with no managed body. Most methods take an integer member or beam ID and hand results
 * back through ref parameters that the server overwrites. The matching setters take the same
 * values by value. A few methods take no ID, and two return further interface pointers.
 * Declaration order matters because the runtime binds early-bound calls by position.
 */
namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport plus this Guid tells the runtime to bind the interface to the native one with the
    /// same IID through a runtime callable wrapper. With no InterfaceType attribute the interface
    /// is treated as dual. Early-bound calls go through vtable slots taken from declaration order,
    /// so inserting, removing or reordering members would send calls to the wrong native method.
    /// Late-bound IDispatch callers use the DispIds instead.
    /// </summary>
    [ComImport, TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)), Guid("8EF23F4E-5D40-4AEE-AD9F-03BB2A58ABD6")]
    public interface IMemberData1
    {
        /// <summary>
        /// PreserveSig is not set, so every void method hides an HRESULT return; a failing HRESULT
        /// from the server surfaces as a managed exception rather than a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void GetSteelMemberMatlProps([In] int lMemberID, [In, Out] ref double pdFY, [In, Out] ref double pdE, [In, Out] ref double pdPoissonsRatio, [In, Out] ref double pdDensity, [In, Out] ref int plComposite);
        /// <summary>
        /// Each [In, Out] ref parameter sends the caller's current value to the server and copies
        /// the server's value back after the call. The caller must therefore initialise these
        /// variables, and whatever the server leaves in them is the result.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcreteMemberMatlProps([In] int lMemberID, [In, Out] ref double pdfpc, [In, Out] ref double pdfct, [In, Out] ref double pdE, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrAggType, [In, Out] ref double pdLongFy, [In, Out] ref double pdShearFy, [In, Out] ref double pdPoissonsRatio, [In, Out] ref double pdMatDensity, [In, Out] ref double pdSelfWeight);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void GetOtherMemberMatlProps([In] int lMemberID, [In, Out] ref double pdE, [In, Out] ref double pdPoissonsRatio, [In, Out] ref double pdMatDensity, [In, Out] ref double pdSelfWeight);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMemberFraming([In] int lMemberID, [In, Out] ref EFRAMETYPE eMemberFraming);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcColBarGroups([In] int lMemberID, [In, Out] ref int plGroup1, [In, Out] ref int plGroup2, [In, Out] ref int plGroup3, [In, Out] ref int plGroup4, [In, Out] ref int plGroup5);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void GetColumnHeight([In] int lMemberID, [In, Out] ref double pdHeight);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcColShearLegs([In] int lMemberID, [In, Out] ref int plNumMajor, [In, Out] ref int plNumMinor, [In, Out] ref int plUseGlobalMajor, [In, Out] ref int plUseGlobalMinor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void SetConcColBarGroups([In] int lMemberID, [In] int lGroup1, [In] int lGroup2, [In] int lGroup3, [In] int lGroup4, [In] int lGroup5);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void GetMemberSize([In] int lMemberID, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSize);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SetMemberSize([In] int lMemberID, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrSize);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void SetConcColShearLegs([In] int lMemberID, [In] int lNumLegsMajor, [In] int lNumLegsMinor, [In] int bUseGlobalMajor, [In] int bUseGlobalMinor);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMemberKFactor([In] int lMemberID, [In] EKFAC_ASSIGN eMajor, [In] EKFAC_ASSIGN eMinor, [In] double dMajorValue, [In] double dMinorValue);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void SetMemberSidesway([In] int lMemberID, [In] ESIDESWAY_ASSIGN eMajor, [In] ESIDESWAY_ASSIGN eMinor);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        void GetAssignedMemberKFactor([In] int lMemberID, [In, Out] ref EKFAC_ASSIGN peMajor, [In, Out] ref EKFAC_ASSIGN peMinor, [In, Out] ref double pdMajorValue, [In, Out] ref double pdMinorValue);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMemberSidesway([In] int lMemberID, [In, Out] ref ESIDESWAY_ASSIGN peMajor, [In, Out] ref ESIDESWAY_ASSIGN peMinor);
        /// <summary>
        /// DispIds mix hex and decimal notation but still run in sequence. For example, 0x10 is 16,
        /// following 15, and DispId(20) below follows 0x13, which is 19. A new DispId must not
        /// repeat any value already used here under either notation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        void GetAssignedMemberSidesway([In] int lMemberID, [In, Out] ref ESIDESWAY_ASSIGN peMajor, [In, Out] ref ESIDESWAY_ASSIGN peMinor);
        /// <summary>
        /// Takes no ID and returns nothing. Any result it produces can only be observed through
        /// later calls on the same server object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void CalcRigidEndZones();
        /// <summary>
        /// Hands back two error strings and a numeric ID through in/out parameters. Because failing
        /// calls also raise exceptions, this is a separate query the caller makes on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int plErrorID);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        void CalcLiveLoadReductionFactors();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void GetMemberFrameNumber([In] int lMemberID, [In, Out] ref int plFrameNum);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMemberType([In] int lMemberID, [In, Out] ref EUniqueMemberTypeID peMemType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void GetBeamLineNo([In] int lBeamID, [In, Out] ref int plBeamLineNo);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        void SetBeamLineNo([In] int lBeamID, [In] int lBeamLineNo);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMemberMatlLatType([In] int lMemberID, [In, Out] ref EMATERIALTYPES peMat, [In, Out] ref EFRAMETYPE peFrameType);
        /// <summary>
        /// bstrUnit is the only string here passed by value. The marshaler builds a temporary BSTR
        /// for the call and nothing comes back through it. The label itself returns through the ref
        /// parameter.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        void GetGridLabelForMember([In] int lMemberID, [In] EDA_MEMBER_LOC eAtLoc, [In] double dDBToModelUnitConvert, [In, MarshalAs(UnmanagedType.BStr)] string bstrUnit, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrGridLabel);
        /// <summary>
        /// Unlike the getter at DispId 2, every parameter is marked [In] only, though it keeps the
        /// same ref shape and order as GetConcreteMemberMatlProps. The same variables can be passed
        /// to both, but the setter does not copy values back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        void SetConcreteMemberMatlProps([In] int lMemberID, [In] ref double pdfpc, [In] ref double pdfct, [In] ref double pdE, [In, MarshalAs(UnmanagedType.BStr)] ref string pbstrAggType, [In] ref double pdLongFy, [In] ref double pdShearFy, [In] ref double pdPoissonsRatio, [In] ref double pdMatDensity, [In] ref double pdSelfWeight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        void GetMemberRigidEndZones([In] int lMemberID, [In, Out] ref double pdREZMajorI, [In, Out] ref double pdREZMinorI, [In, Out] ref double pdREZMajorJ, [In, Out] ref double pdREZMinorJ);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        void GetSmartbeamType([In] int lMemberID, [In, Out] ref ESMARTBEAMTYPE peSmartType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSize);
        /// <summary>
        /// ComAliasName only records the type-library alias of the enum as metadata. It does not
        /// change how the value is marshaled.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcBeamCCBTopBars([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_COVER_OPTION")] ref E_COVER_OPTION peUseDefTopBars, [In, Out] ref double pdTopBars1, [In, Out] ref double pdTopBars2);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        void SetConcBeamCCBTopBars([In] int lBeamID, [In, ComAliasName("SelteDex.E_COVER_OPTION")] E_COVER_OPTION eUseDefTopBars, [In] double dTopBars1, [In] double dTopBars2);
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcBeamCCBBotBars([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_COVER_OPTION")] ref E_COVER_OPTION peUseDefBotBars, [In, Out] ref double pdBotBars1, [In, Out] ref double pdBotBars2);
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        void SetConcBeamCCBBotBars([In] int lBeamID, [In, ComAliasName("SelteDex.E_COVER_OPTION")] E_COVER_OPTION eUseDefBotBars, [In] double dBotBars1, [In] double dBotBars2);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcBeamMaxBarLayers([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_BARLAYERS_OPTION")] ref E_BARLAYERS_OPTION peBarLayers);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
        void SetConcBeamMaxBarLayers([In] int lBeamID, [In, ComAliasName("SelteDex.E_BARLAYERS_OPTION")] E_BARLAYERS_OPTION eBarLayers);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        void GetConcBeamStirrupType([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_STIRRUPS_OPTION")] ref E_STIRRUPS_OPTION peStirrupType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        void SetConcBeamStirrupType([In] int lBeamID, [In, ComAliasName("SelteDex.E_STIRRUPS_OPTION")] E_STIRRUPS_OPTION eStirrupType);
        /// <summary>
        /// The option enum and the count arrive together, and the setter at 0x27 takes both. A
        /// caller that changes one should pass the other as well.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcBeamShearLegs([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_SHEARLEGS_OPTION")] ref E_SHEARLEGS_OPTION peUserDefault, [In, Out] ref int plNumShearLegs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x27)]
        void SetConcBeamShearLegs([In] int lBeamID, [In, ComAliasName("SelteDex.E_SHEARLEGS_OPTION")] E_SHEARLEGS_OPTION eUserDefault, [In] int lNumShearLegs);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        void GetConcBeamDesignAsBeam([In] int lBeamID, [In, Out] ref int plDsnAsBeam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        void SetConcBeamDesignAsBeam([In] int lBeamID, [In] int lDsnAsBeam);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
        void SetIEndBeamID([In] int lBeamID, [In] int lIEndBeamID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        void GetIEndBeamID([In] int lBeamID, [In, Out] ref int plIEndBeamID);
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)]
        void GetJEndBeamID([In] int lBeamID, [In, Out] ref int plJEndBeamID);
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
        void SetJEndBeamID([In] int lBeamID, [In] int lJEndBeamID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
        void GetMemberLabel([In] int lUniqueID, [In, Out] ref int plLabel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        void GetColumnDimensions([In] int lMemberID, [In, Out] ref double pdWidth, [In, Out] ref double pdDepth);
        /// <summary>
        /// Has no [In]/[Out] attributes, but a by-ref parameter defaults to in/out. The string is
        /// therefore marshaled both ways, like the other ref BStr getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        void GetDisplaySize(int lMemberID, [MarshalAs(UnmanagedType.BStr)] ref string pbstrDisplaySize);
        /// <summary>
        /// This signature has one cracked-section factor. GetMemberSectionPropInfo2 at 0x3b returns
        /// the same leading values and three separate factors in a distinct slot. Both methods
        /// stay, because removing either shifts the vtable.
        /// </summary>
        [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMemberSectionPropInfo([In] int lMemberID, [In, Out] ref double pdIMajGross, [In, Out] ref double pdIMinGross, [In, Out] ref double pdArea, [In, Out] ref double pdAvMaj, [In, Out] ref double pdAvMin, [In, Out] ref double pdJ, [In, Out] ref double pdCrackSectFactor);
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcreteBeamSectionDimProps([In] int lBeamID, [In, Out] ref ECONC_OTHER_SEC peShape, [In, Out] ref double pdWebDepth, [In, Out] ref double pdWebWidthT, [In, Out] ref double pdWebWidthB, [In, Out] ref double pdFLWidthL, [In, Out] ref double pdFLWidthR, [In, Out] ref double pdFLthickL, [In, Out] ref double pdFLthickR, [In, Out] ref int pbLeftIsEdge, [In, Out] ref int pbRightIsEdge, [In, Out] ref int pbUserSpecified);
        /// <summary>
        /// Twenty-two parameters, all but the ID written back. The argument order must match the
        /// native signature exactly, since the runtime passes them by position, and a swap between
        /// two doubles would not be caught at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x33)]
        void GetSteelMemberSectionDimProps([In] int lMemberID, [In, Out] ref ESTEEL_SEC peShape, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrSize, [In, Out] ref double pdBfTop, [In, Out] ref double pdBFBot, [In, Out] ref double pdTfTop, [In, Out] ref double pdTFBot, [In, Out] ref double pdkTop, [In, Out] ref double pdkBot, [In, Out] ref double pdDepth, [In, Out] ref double pdWebT, [In, Out] ref double pdCw, [In, Out] ref double pdJ, [In, Out] ref ESTEEL_ROLLED_FLAG peRolledFlag, [In, Out] ref double pdZx, [In, Out] ref double pdZy, [In, Out] ref double pdSxtop, [In, Out] ref double pdSxbot, [In, Out] ref double pdSy, [In, Out] ref double pdImaj, [In, Out] ref double pdImin, [In, Out] ref double pdArea);
        [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
        void GetConcreteColumnSectionDimProps([In] int lColumnID, [In, Out] ref ECONC_OTHER_SEC peShape, [In, Out] ref double pdDepthDiam, [In, Out] ref double pdWebWidthT, [In, Out] ref double pdWebWidthB, [In, Out] ref double pdArea);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        void GetFootingSectionDimProps([In] int lFootID, [In, Out] ref double pdThickness, [In, Out] ref double pdCrackSectFactor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        void GetMemberEndReleases([In] int lMemberID, [In, Out] ref int plMajorMomFixedI, [In, Out] ref int plMinorMomFixedI, [In, Out] ref int plTorFixedI, [In, Out] ref int plMajorMomFixedJ, [In, Out] ref int plMinorMomFixedJ, [In, Out] ref int plTorFixedJ);
        /// <summary>
        /// The int result is written by the server into bAllHaveSizes. The member type and material
        /// filter which members are checked.
        /// </summary>
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall)]
        void CheckForMemberSizes([In] EUniqueMemberTypeID eMemType, [In] EMATERIALTYPES eMaterial, [In, Out] ref int bAllHaveSizes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        void GetWallGroupNum([In] int lStoryNoOrID, [In, Out] ref int plNumberOfWallGroups);
        /// <summary>
        /// Returns a raw IUnknown wrapped by the runtime as an object. The caller casts it to the
        /// managed interface whose IID was passed in riid, and the cast runs QueryInterface. riid
        /// is passed by reference so the server receives a pointer to the GUID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
        object GetInterfacePointer([In] ref Guid riid);
        /// <summary>
        /// Marshals the result as IDispatch, so the returned object suits late-bound use through
        /// DispIds. The enum value, not an IID, selects which interface comes back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);
        /// <summary>
        /// Mirrors GetMemberSectionPropInfo in argument order up to pdJ. The single cracked-section
        /// factor is replaced by flexure, axial and torsion factors in that order.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall)]
        void GetMemberSectionPropInfo2([In] int lMemberID, [In, Out] ref double pdIMajGross, [In, Out] ref double pdIMinGross, [In, Out] ref double pdArea, [In, Out] ref double pdAvMaj, [In, Out] ref double pdAvMin, [In, Out] ref double pdJ, [In, Out] ref double pdCrackSectFlexureFactor, [In, Out] ref double pdCrackSectAxialFactor, [In, Out] ref double pdCrackSectTorsionFactor);
        /// <summary>
        /// Answers through an int written by the server, not a bool return value. The caller reads
        /// the result from pbHanger after the call.
        /// </summary>
        [DispId(60), MethodImpl(MethodImplOptions.InternalCall)]
        void IsColumnAHanger([In] int lMemberID, [In, Out] ref int pbHanger);
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)]
        void IsItAnOffsetColumn([In] int lColID, [In, Out] ref int pbOffsetCol);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)]
        void GetMemberEndReleasesStandard([In] int lMemberID, [In, Out] ref int plMajorMomFixedI, [In, Out] ref int plMinorMomFixedI, [In, Out] ref int plTorFixedI, [In, Out] ref int plMajorMomFixedJ, [In, Out] ref int plMinorMomFixedJ, [In, Out] ref int plTorFixedJ);
    }
}
