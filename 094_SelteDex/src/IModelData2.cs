/*
 * Declares the managed view of a dual COM interface, so .NET code can call into a native
 * model-data object either through its vtable or through IDispatch. The runtime supplies the
 * implementation, and most results come back through ref parameters that the marshaller copies in
 * and out. Several queries come in pairs: a count call and an ID-array call with the same filters,
 * plus Get/Set pairs over the same integer settings. The runtime maps declaration order onto
 * vtable slots, so members must keep this order and these exact signatures.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SelteDex;

/// <summary>
/// ComImport with this Guid binds the interface to the native one with that IID. FDual and
/// FDispatchable let a caller bind early through the vtable or late by DispId. ComConversionLoss
/// marks that these managed signatures do not carry every native type detail, as with the raw nint
/// buffers below.
/// </summary>
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
[Guid("CC349430-4042-4C03-847D-DBAFBC996F24")]
[ComConversionLoss]
public interface IModelData2
{
    /// <summary>
    /// riid is passed by reference but marked In only, so the Guid is sent and never copied back.
    /// The result arrives as a plain IUnknown object, which the caller casts to the interface that
    /// matches riid.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object GetInterfacePointer([In] ref Guid riid);

    /// <summary>
    /// Selects the interface by an EINTERFACES value instead of an IID and returns it marshaled as
    /// IDispatch, suiting late-bound use.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetDispInterfacePointerByEnum([In] EINTERFACES nInterface);

    /// <summary>
    /// Keeps the default PreserveSig behaviour, so a failing HRESULT from the object is raised as
    /// an exception rather than returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    void Reset();

    /// <summary>
    /// The fourteen in/out ints are matched by position, not by name, so their order must match the
    /// native method exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void GetCanadaMatInfo(
        [In, Out] ref int plRolledWCol,
        [In, Out] ref int plRolledWBeam,
        [In, Out] ref int plRolledWBrace,
        [In, Out] ref int plWWFCol,
        [In, Out] ref int lWWFBeam,
        [In, Out] ref int plWWFBrace,
        [In, Out] ref int plHSSRectCol,
        [In, Out] ref int plHSSRectBeam,
        [In, Out] ref int plHSSRectBrace,
        [In, Out] ref int plHSSRoundCol,
        [In, Out] ref int plHSSRoundBeam,
        [In, Out] ref int plChannelBeam,
        [In, Out] ref int plDoubleAngleBrace,
        [In, Out] ref int plClassHSS);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void SetGravityLoadFramingFlag([In] int lGravFraming);

    /// <summary>
    /// Four flags come back in one call; each ref int is blittable, so the caller's own variables
    /// are written in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    void GetModelHas(
        [In, Out] ref int plModelHasSteelColumns,
        [In, Out] ref int plModelHasBeams,
        [In, Out] ref int plModelHasJoists,
        [In, Out] ref int plModelHasSmartbeams);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void GetDBandLatStatus(
        [In, Out] ref int plDB_Status,
        [In, Out] ref int plLatStatus);

    /// <summary>
    /// Takes the same two values that GetDBandLatStatus returns, so a caller can read both, change
    /// one and write both back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    void SetDBandLatStatus(
        [In] int lDB_Status,
        [In] int lLatStatus);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    void GetColBeamDsgnStatus(
        [In, Out] ref int plColDesStatus,
        [In, Out] ref int plBeamDesStatus);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    void SetColBeamDsgnStatus(
        [In] int lColDesStatus,
        [In] int lBeamDesStatus);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    void GetLLRMethodChoices(
        [In, Out] ref int plLLRMethod,
        [In, Out] ref int plIBCLLRMethod);

    /// <summary>
    /// The two doubles travel in both directions, so whatever the caller stores beforehand is sent
    /// to the object first.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    void GetDefaultColBeamFy(
        [In, Out] ref double pdDefaultColFy,
        [In, Out] ref double pdDefaultBeamFy);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    void GetSelfWeightIncludes(
        [In, Out] ref int pbIncColSelfWeight,
        [In, Out] ref int pbIncBeamSelfWeight,
        [In, Out] ref int pbIncWallSelfWeight);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    void GetFoundationDesignValid(
        [In, Out] ref int pbValid);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    void SetFoundationDesignValid(
        [In] int bValid);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    void GetPDelta(
        [In, Out] ref int pbPDelta);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    void GetNumAnalyzedLoadCases(
        [In, Out] ref int plNum);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(18)]
    void SetNumAnalyzedLoadCases(
        [In] int lNum);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(19)]
    void GetnCut(
        [In, Out] ref int plVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(20)]
    void SetnCut(
        [In] int lVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(21)]
    void GetEHotColdFormed(
        [In, Out] ref int plVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(22)]
    void SetEHotColdFormed(
        [In] int lVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(23)]
    void GetNumSections(
        [In, Out] ref int plConcCol,
        [In, Out] ref int plOtherCol,
        [In, Out] ref int plConcBm,
        [In, Out] ref int plOtherBm,
        [In, Out] ref int plConcBrc,
        [In, Out] ref int plOtherBrc);

    /// <summary>
    /// BSTR marshaling sends the current string in and replaces pbstr with a managed copy of the
    /// returned BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(24)]
    void GetCodeSelection(
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstr);

    /// <summary>
    /// ppbEuroRedFys is a raw nint passed by value, so the runtime does no marshaling for it; the
    /// caller owns whatever memory that address refers to, while plMax travels in and out beside
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(25)]
    void GetEuroRedFy(
        [Out] nint ppbEuroRedFys,
        [In, Out] ref int plMax);

    /// <summary>
    /// Same shape as GetEuroRedFy: a raw address plus an in/out count.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(26)]
    void GetEuroCodeFactor(
        [Out] nint ppdEuroCodeFactor,
        [In, Out] ref int plMax);

    /// <summary>
    /// The factor is an In-only ref double, so only its address is handed over and nothing is
    /// copied back. lMax comes first here, the reverse of the getter's order.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(27)]
    void SetEuroCodeFactor(
        [In] int lMax,
        [In] ref double pdEuroCodeFactor);

    /// <summary>
    /// The int return is not an HRESULT: under default PreserveSig the runtime checks the HRESULT
    /// itself and returns the trailing retval value, while the count arrives in plNumMembers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(28)]
    int GetNumMembers(
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMATERIALTYPES eMatType,
        [In] EFRAMETYPE eGravOrLat,
        [In, Out] ref int plNumMembers);

    /// <summary>
    /// Same as GetNumMembers with a leading story ID, which shifts every later argument one
    /// position.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(29)]
    int GetNumMembersOnStory(
        [In] int lStoryID,
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMATERIALTYPES eMatType,
        [In] EFRAMETYPE eGravOrLat,
        [In, Out] ref int plNumMembers);

    /// <summary>
    /// Takes the same three filters as GetNumMembers plus lArraySize, so a count from that call can
    /// size the request. palMemberIDs is a single ref int, so only that int's address is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(30)]
    int GetMemberIDArray(
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMATERIALTYPES eMatType,
        [In] EFRAMETYPE eGravOrLat,
        [In] int lArraySize,
        [In, Out] ref int palMemberIDs);

    /// <summary>
    /// Story-filtered counterpart of GetMemberIDArray, pairing with GetNumMembersOnStory.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(31)]
    int GetMemberOnStoryIDArray(
        [In] int lStoryID,
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMATERIALTYPES eMatType,
        [In] EFRAMETYPE eGravOrLat,
        [In] int lArraySize,
        [In, Out] ref int palMemberIDs);

    /// <summary>
    /// SSlabProp is passed by reference in both directions, so its layout must match the native
    /// struct field for field.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(32)]
    int GetConcSlabPropInfo(
        [In] int lConcSlabOrPropID,
        [In, Out] ref SSlabProp pSlabProp);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(33)]
    int GetDeckPropInfo(
        [In] int lDeckOrPropID,
        [In, Out] ref SDeckProp pDeckProp);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(34)]
    void GetNumSlabsInSlabPerimeter(
        [In] int lMatID,
        [In, Out] ref int plNumSlabs);

    /// <summary>
    /// Pairs with GetNumSlabsInSlabPerimeter through the same lMatID.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(35)]
    void GetSlabsInSlabPerimeterIDArray(
        [In] int lMatID,
        [In, Out] ref int palSlabIDs);

    /// <summary>
    /// The two b-prefixed flags are plain ints passed by value, placed after the category and
    /// before the out count.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(36)]
    int GetNumMembersInPolygon(
        [In] int lPolygonID,
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMemberInPolyCategory eMemberCategory,
        [In] int bAcceptMembOnPolyEdge,
        [In] int bExcludeIfInOpeningOrPenet,
        [In, Out] ref int plNumMembers);

    /// <summary>
    /// Uses the same polygon filters as GetNumMembersInPolygon, with lArraySize inserted before the
    /// ID buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(37)]
    int GetMembersInPolygonIDArray(
        [In] int lPolygonID,
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMemberInPolyCategory eMemberCategory,
        [In] int bAcceptMembOnPolyEdge,
        [In] int bExcludeIfInOpeningOrPenet,
        [In] int lArraySize,
        [In, Out] ref int palMemberIDs);

    /// <summary>
    /// Has no input besides its three in/out slots, so whatever it reports comes from state held on
    /// the object between calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(38)]
    void GetLastError(
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrShortError,
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrLongError,
        [In, Out] ref int plErrorID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(39)]
    int GetMatPerimeterInfo(
        [In] int lMatID,
        [In, Out] ref SFoundationMatInfo pdMatInfo);

    /// <summary>
    /// Four BSTR names are filled in one call, each converted back to a managed string on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(40)]
    int GetSelectedSteelJoistTables(
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrDefStandardTableName,
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrAltStandardTableName,
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrDefConstShearTableName,
        [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pbstrAltConstShearTableName);

    /// <summary>
    /// Reports through pbTensionOnly and also through the int return, which is the native retval.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(41)]
    int ModelIsTensionOnly(
        [In, Out] ref int pbTensionOnly);

    /// <summary>
    /// lStoryID follows lPolygonID, so from the second argument onward positions differ from
    /// GetNumMembersInPolygon.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(42)]
    int GetNumMembersInPolygonAtStory(
        [In] int lPolygonID,
        [In] int lStoryID,
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMemberInPolyCategory eMemberCategory,
        [In] int bAcceptMemOnPolyEdge,
        [In] int bExcludeIfInOpeningOrPenet,
        [In, Out] ref int plNumMembers);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(43)]
    int GetMembersInPolygonIDArrayAtStory(
        [In] int lPolygonID,
        [In] int lStoryID,
        [In] EUniqueMemberTypeID eMemberType,
        [In] EMemberInPolyCategory eMemberCategory,
        [In] int bAcceptMemOnPolyEdge,
        [In] int bExcludeIfInOpeningOrPenet,
        [In] int lArraySize,
        [In, Out] ref int palMemberIDs);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(44)]
    int GetFndForcesFromFlag(
        [In, Out] ref int plForcesFrom);

    /// <summary>
    /// Grows GetCanadaMatInfo to 21 in/out ints. It adds channel column and brace, round HSS brace,
    /// double-angle column, tee and rod-bar entries, and has no round HSS beam slot, so arguments
    /// from the older call do not line up by position.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(45)]
    void GetCanadaMatInfo2(
        [In, Out] ref int plRolledWCol,
        [In, Out] ref int plRolledWBeam,
        [In, Out] ref int plRolledWBrace,
        [In, Out] ref int plWWFCol,
        [In, Out] ref int lWWFBeam,
        [In, Out] ref int plWWFBrace,
        [In, Out] ref int plHSSRectCol,
        [In, Out] ref int plHSSRectBeam,
        [In, Out] ref int plHSSRectBrace,
        [In, Out] ref int plHSSRoundCol,
        [In, Out] ref int plHSSRoundBrace,
        [In, Out] ref int plChannelCol,
        [In, Out] ref int plChannelBeam,
        [In, Out] ref int plChannelBrace,
        [In, Out] ref int plDoubleAngleCol,
        [In, Out] ref int plDoubleAngleBrace,
        [In, Out] ref int plTeeCol,
        [In, Out] ref int plTeeBrace,
        [In, Out] ref int plRodBarCol,
        [In, Out] ref int plRodBarBrace,
        [In, Out] ref int plClassHSS);
}
