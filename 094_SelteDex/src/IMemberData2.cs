/*
 * Declares the managed binding to a dual COM interface that reads and writes per-member data: beam
 * penetrations, deflection criteria, camber, brace double-angle settings, end releases, and
 * concrete beam cover, gap, link spacing and bar size options. With ComImport and the Guid, the
 * runtime binds to an existing COM interface, so every call goes to the native object. No member
 * uses PreserveSig, so a failing HRESULT is thrown as an exception, and each int result is the COM
 * retval.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelteDex
{
    /// <summary>
    /// Because the interface is dual, it can be called through the vtable or late-bound through
    /// IDispatch by DispId. Declaration order fixes the vtable slots, so inserting, removing or
    /// reordering members makes every later call reach the wrong native method.
    /// </summary>
    [ComImport]
    [Guid("1D88EBB2-5D1E-4832-95B9-71531796C7D9")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IMemberData2
    {
        /// <summary>
        /// riid goes by reference because COM expects a pointer to the GUID, and the result arrives
        /// as a plain IUnknown-backed object. The caller casts it to the managed interface matching
        /// riid, and that cast runs a QueryInterface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetInterfacePointer([In] ref Guid riid);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        /// <summary>
        /// This gives two results, the int retval and the count written through plNumBeamIDs.
        /// Because the parameter is In, Out, the caller's initial value is also sent in.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumPenetratedBeams([In, Out] ref int plNumBeamIDs);

        /// <summary>
        /// palBeamIDs marshals as a pointer to a single int, so passing an int array's first
        /// element by ref lets the native side write consecutive values into the array. Interop
        /// does no length check, so the array must hold at least lArraySize entries.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPenetratedBeamsIDArray([In] int lArraySize, [In, Out] ref int palBeamIDs);

        /// <summary>
        /// Ten values come back only through ref parameters, so the caller needs an initialised
        /// local for each one, even the ones it ignores.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetPenetrationInfo([In] int lBeamID, [In] int lPenID, [In, Out] ref double pdDistFromIEnd, [In, Out] ref double pdDistFromTop, [In, Out] ref int plType, [In, Out] ref double pdHDiam, [In, Out] ref double pdB, [In, Out] ref int plNumStiffeners, [In, Out] ref double pdLength, [In, Out] ref double pdWidth, [In, Out] ref double pdThick, [In, Out] ref double pdWeldSize);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDeflectionCriteria([In] int lBeamID, [In, Out] ref int plDeflCritID);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetBeamCamber([In] int lBeamID, [In] double dCamber);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetBraceDoubleAngleInfo([In] int lBraceID, [In, Out] ref int pbIsDoubleAngle, [In, Out] ref int pbLongLegsBack2Back, [In, Out] ref double pdBackSpacing);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetMemberEndReleases([In] int lMemberID, [In] int lMajorMomFixedI, [In] int lMinorMomFixedI, [In] int lTorFixedI, [In] int lMajorMomFixedJ, [In] int lMinorMomFixedJ, [In] int lTorFixedJ);

        /// <summary>
        /// Each string is converted to a BSTR going in, and the returned BSTR becomes a new managed
        /// string, with the marshaller freeing the native copy. A null string is sent as a null
        /// BSTR.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLastError([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError, [In, Out] ref int plErrorID);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetNumPensForBeamID([In] int lBeamID, [In, Out] ref int plNumPenetrations);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetPenetrationsIDArray([In] int lBeamID, [In] int lArraySize, [In, Out] ref int palPenIDs);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetTensionCompressionType([In] int lMemberID, [In, Out] ref ETensionCompressionMemType peTensionCompressionType);

        /// <summary>
        /// ComAliasName only records the type library alias. The enum marshals as its underlying
        /// integer type, so its numeric values must match the native definition.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamCBC([In] int lBeamID, [In][ComAliasName("SelteDex.E_COVER_OPTION")] E_COVER_OPTION eCBCOption, [In] double dCBCTop, [In] double dCBCBot, [In] double dCBCSide);

        /// <summary>
        /// This mirrors SetConcBeamCBC with every argument after the beam ID turned into a ref, so
        /// one call returns the option and all three cover values.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamCBC([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_COVER_OPTION")] ref E_COVER_OPTION peCBCOption, [In, Out] ref double pdCBCTop, [In, Out] ref double pdCBCBot, [In, Out] ref double pdCBCSide);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamGapData([In] int lBeamID, [In][ComAliasName("SelteDex.E_GAP_OPTION")] E_GAP_OPTION eGapOption, [In] double dGapUpper, [In] double dGapLower);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamGapData([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_GAP_OPTION")] ref E_GAP_OPTION peGapOption, [In, Out] ref double pdGapUpper, [In, Out] ref double pdGapLower);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamLinkSpacing([In] int lBeamID, [In][ComAliasName("SelteDex.E_LINKSPC_OPTION")] E_LINKSPC_OPTION eLinkSpacingOption, [In] double dLinkSpacing);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamLinkSpacing([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_LINKSPC_OPTION")] ref E_LINKSPC_OPTION peLinkSpacingOption, [In, Out] ref double pdLinkSpacing);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamMainBarSize([In] int lBeamID, [In][ComAliasName("SelteDex.E_BARSIZE_OPTION")] E_BARSIZE_OPTION eMainBarSizeOption, [In] int lMinMainBarSizeInd, [In] int lMaxMainBarSizeInd);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamMainBarSize([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_BARSIZE_OPTION")] ref E_BARSIZE_OPTION peMainBarSizeOption, [In, Out] ref int plMinMainBarSizeInd, [In, Out] ref int plMaxMainBarSizeInd);

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamShearBarSize([In] int lBeamID, [In][ComAliasName("SelteDex.E_BARSIZE_OPTION")] E_BARSIZE_OPTION eShearBarSizeOption, [In] int lMinMainBarSizeInd);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamShearBarSize([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_BARSIZE_OPTION")] ref E_BARSIZE_OPTION peShearBarSizeOption, [In, Out] ref int plMinMainBarSizeInd);

        /// <summary>
        /// Although this is a setter, it has an out parameter, so no value is sent in and the
        /// caller receives whatever the native method writes there.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamMainBarSizeChinese([In] int lBeamID, [In][ComAliasName("SelteDex.E_BARSIZE_OPTION")] E_BARSIZE_OPTION eShearBarSizeOption, out int pldwSelectedBarSizes);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamMainBarSizeChinese([In] int lBeamID, [ComAliasName("SelteDex.E_BARSIZE_OPTION")] out E_BARSIZE_OPTION peShearBarSizeOption, out int pldwSelectedBarSizes);

        /// <summary>
        /// This returns void, so unlike the int-returning setters it has no retval to inspect, and
        /// only an exception signals failure.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDeflectionCriteria([In] int lBeamID, [In] int lDeflCritID);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetConcBeamLinkSpacingChinese([In] int lBeamID, [In][ComAliasName("SelteDex.E_LINKSPC_OPTION")] E_LINKSPC_OPTION eLinkSpacingOption, [In] double dLinkSpacing, [In] double dLinkSpacingMin);

        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetConcBeamLinkSpacingChinese([In] int lBeamID, [In, Out, ComAliasName("SelteDex.E_LINKSPC_OPTION")] ref E_LINKSPC_OPTION peLinkSpacingOption, [In, Out] ref double pdLinkSpacing, [In, Out] ref double pdLinkSpacingMin);

        /// <summary>
        /// It has the same signature as SetMemberEndReleases but its own DispId and vtable slot, so
        /// swapping the two calls a different native method.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetMemberEndReleasesStandard([In] int lMemberID, [In] int lMajorMomFixedI, [In] int lMinorMomFixedI, [In] int lTorFixedI, [In] int lMajorMomFixedJ, [In] int lMinorMomFixedJ, [In] int lTorFixedJ);
    }
}
