/*
 * Declares a managed view of a COM object that answers queries about a structural model's stories,
 * floor types, members, grid systems, decks and perimeters. Every result comes back through
 * by-reference parameters or a return value, and the runtime turns a failing HRESULT into an
 * exception because no method uses PreserveSig. Most queries follow one pattern: a count call,
 * then per-index or per-ID detail calls that take a story, floor type or member identifier.
 * Methods that return lists do it through raw IntPtr parameters, so the caller owns the buffer
 * layout and length. Nothing is implemented here; each call crosses into the COM object.
 */
using System;

namespace SelteDex
{
  /// <summary>
  /// A ComImport interface has no managed body: callers get it by casting a COM object, which makes
  /// the runtime query for the Guid below. FDual with FDispatchable means the object serves both
  /// vtable calls and late-bound IDispatch calls, the latter keyed by each member's DispId. The
  /// vtable slot of each method follows its declaration order, so reordering, inserting or removing
  /// members breaks every early-bound call after that point. ComConversionLoss marks signatures
  /// that could not be fully typed, as with the IntPtr list parameters.
  /// </summary>
  [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDual | global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [global::System.Runtime.InteropServices.Guid("830A4AB6-570D-48D6-85E4-2BFF2092B7B3")]
  [global::System.Runtime.InteropServices.ComImport]
  [global::System.Runtime.InteropServices.ComConversionLoss]
  public interface IModelGeometry1
  {
    /// <summary>
    /// Returns two BSTR messages and a numeric ID through in/out references. The marshaler sends
    /// the caller's current strings in and replaces them with the callee's strings, freeing the
    /// native copies. The signature alone does not show which call's failure this describes or when
    /// the values are cleared.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(1)]
    void GetLastError([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrShortError, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrLongError, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plErrorID);

    /// <summary>
    /// A plain count query: the int is sent in and the callee's value copied back. Pass any
    /// starting value, since only the returned value carries the count.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(2)]
    void GetNumStories([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumStories);

    /// <summary>
    /// Returns the floor type count the same way as GetNumStories; the two counts are independent
    /// values from the callee, and one cannot be derived from the other here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(3)]
    void GetNumFloorTypes([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumFloorTypes);

    /// <summary>
    /// A single int selects the story; its name says it may be a number or an ID, and the callee
    /// decides which. One call returns two BSTR identifiers, a floor height and five member counts
    /// (beams, columns, walls, braces, footings), so a caller can size per-story loops without
    /// extra calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(4)]
    void GetStoryInfo([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrStoryID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrFloorID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdFlrHeight, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumBeams, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumColumns, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumWalls, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumBraces, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumFootings);

    /// <summary>
    /// Takes a floor type number and returns its identifier and four member counts. Unlike
    /// GetStoryInfo it has no brace count and no height, so brace totals are only available per
    /// story.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(5)]
    void GetFloorTypeInfo([global::System.Runtime.InteropServices.In] int lFlrTypeNo, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrFlrTypeID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumBeams, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumColumns, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumWalls, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumFootings);

    /// <summary>
    /// Filters by story, member type and material, and reports the list size through plListSize.
    /// ppalUniqueIDs is a by-value IntPtr, so the [Out] attribute has no effect on it: the pointer
    /// value goes in unchanged and any IDs come back only through memory that pointer addresses.
    /// Its element type and who allocates that memory are not declared here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(6)]
    void GetIDForMemMatTypeAtStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] EUniqueMemberTypeID eMemType, [global::System.Runtime.InteropServices.In] EMATERIALTYPES eMatType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] IntPtr ppalUniqueIDs, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plListSize);

    /// <summary>
    /// Same list shape as GetIDForMemMatTypeAtStory without the material filter; the IDs return
    /// through the memory behind ppalUniqueIDs and their count through plListSize.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(7)]
    void GetIDForMemTypeAtStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] EUniqueMemberTypeID eMemType, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out] IntPtr ppalUniqueIDs, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plListSize);

    /// <summary>
    /// Maps a (story, member number, member type) triple to a single unique ID. GetMemberLocFromID
    /// goes the other way, so the two calls let a caller move between positional and unique
    /// identifiers.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(8)]
    void GetMemberID([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] int lMemNo, [global::System.Runtime.InteropServices.In] EUniqueMemberTypeID eMemType, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plUniqueID);

    /// <summary>
    /// Inverse of GetMemberID: from one unique ID it returns the story number, member number and
    /// member type. The enum comes back through an in/out reference and marshals as its underlying
    /// integer value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(9)]
    void GetMemberLocFromID([global::System.Runtime.InteropServices.In] int lUniqueID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plStoryNo, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plMemNo, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EUniqueMemberTypeID peMemType);

    /// <summary>
    /// Returns, for each beam end, the type and unique ID of the supporting member. Those IDs can
    /// be fed to the geometry calls that match the returned type, such as GetColumnGeomInfo for a
    /// column.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(10)]
    void GetBeamSupportInfo([global::System.Runtime.InteropServices.In] int lBeamID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EUniqueMemberTypeID peSupportTypeStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plSupportIDStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EUniqueMemberTypeID peSupportTypeEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plSupportIDEnd);

    /// <summary>
    /// Returns nineteen values in one round trip: a label, framing kind, material, the start and
    /// end coordinates, start and end support coordinates, and three lengths for start cantilever,
    /// mid span and end cantilever. Each is an in/out reference, so argument order must match the
    /// declaration exactly; swapping two doubles compiles but silently mixes up coordinates.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(11)]
    void GetBeamGeomInfo([global::System.Runtime.InteropServices.In] int lBeamID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plBeamLabel, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EFRAMETYPE peGravOrLat, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EMATERIALTYPES peMaterial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdStartSupportX, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdStartSupportY, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdStartSupportZ, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdEndSupportX, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdEndSupportY, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdEndSupportZ, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdStartCantLength, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdMidSpanLength, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdEndCantLength);

    /// <summary>
    /// Column counterpart of GetBeamGeomInfo with bottom and top points instead of start and end,
    /// plus an orientation double and an int flag named plAtFnd. The flag is an int rather than
    /// bool, so the caller decides how to test it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(12)]
    void GetColumnGeomInfo([global::System.Runtime.InteropServices.In] int lColumnID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plColumnLabel, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EFRAMETYPE peGravOrLat, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EMATERIALTYPES peMaterial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXBottom, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYBottom, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZBottom, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdOrientation, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plAtFnd);

    /// <summary>
    /// From a starting column ID and an axis, returns two column IDs and two story numbers for the
    /// top and bottom of a range. The signature does not show how the range is found or what is
    /// returned when no range exists.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(13)]
    void GetColIDAtBracedLevel([global::System.Runtime.InteropServices.In] int nStartColID, [global::System.Runtime.InteropServices.In] eAxis eAxis, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plTopStoryColID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plBotStoryColID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plTopStoryNo, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plBotStoryNo);

    /// <summary>
    /// Brace geometry: label, framing kind, material and two points. Note the top point comes
    /// before the bottom point, the reverse of GetColumnGeomInfo, so reuse of column code needs the
    /// argument order swapped.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(14)]
    void GetBraceGeomInfo([global::System.Runtime.InteropServices.In] int lBraceID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plBraceLabel, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EFRAMETYPE peGravOrLat, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EMATERIALTYPES peMaterial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXBottom, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYBottom, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZBottom);

    /// <summary>
    /// Wall geometry gives full top-start and top-end points but only Z values for the bottom start
    /// and end, plus two int flags for each end. Bottom X and Y are not returned here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(15)]
    void GetWallGeomInfo([global::System.Runtime.InteropServices.In] int lWallID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plWallLabel, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EFRAMETYPE peGravOrLat, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EMATERIALTYPES peMaterial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXTopStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYTopStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZTopStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXTopEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYTopEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZTopEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZBottomStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZBottomEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plStartAtFnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plEndAtFnd);

    /// <summary>
    /// Returns the thickness and a factor named pdCrackSectFactor for one wall ID; both are in/out
    /// doubles, so the caller's initial values are sent and overwritten.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(16)]
    void GetWallSectionDimProps([global::System.Runtime.InteropServices.In] int lWallID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdThickness, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdCrackSectFactor);

    /// <summary>
    /// Footing data: label, material, start and end plan points, four side extents, a Z level,
    /// thickness and an angle. There is no framing kind parameter here, unlike the beam, column,
    /// brace and wall geometry calls.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(17)]
    void GetFootingGeomInfo([global::System.Runtime.InteropServices.In] int lFootID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plFootLabel, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref EMATERIALTYPES peMaterial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdLeft, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdRight, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdTop, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdBottom, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZ, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdThick, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdAngle);

    /// <summary>
    /// Count of grid systems across the whole model, returned through an in/out int.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(18)]
    void GetNumGridSysInModel([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumGridSys);

    /// <summary>
    /// Count of grid systems for one story; this is the count that goes with
    /// GetListGridSysOn_InStory.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(19)]
    void GetNumGridSysOn_InStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumGridSysStory);

    /// <summary>
    /// Per floor type counterpart of GetNumGridSysOn_InStory, paired with
    /// GetListGridSysOn_InFloorTyp.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(20)]
    void GetNumGridSysOn_InFloorTyp([global::System.Runtime.InteropServices.In] int lFlrTypeNo, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumGridSysFloorTyp);

    /// <summary>
    /// Unlike the other list calls, this one has no size parameter, so the caller must get the
    /// length first from GetNumGridSysOn_InStory. The IDs return through the memory behind the
    /// by-value palGridSysID pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(21)]
    void GetListGridSysOn_InStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr palGridSysID);

    /// <summary>
    /// Same shape as GetListGridSysOn_InStory but keyed by floor type number; its length comes from
    /// GetNumGridSysOn_InFloorTyp.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(22)]
    void GetListGridSysOn_InFloorTyp([global::System.Runtime.InteropServices.In] int lFlrTypeNo, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr palGridSysID);

    /// <summary>
    /// Returns a grid system's label, type, X and Y offsets, rotation and two grid line counts. The
    /// counts are named for X/radial and Y/circular lines, so one call covers both rectangular and
    /// radial layouts.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(23)]
    void GetGridSysInfo([global::System.Runtime.InteropServices.In] int lGridSysID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrLabel, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref SGridSysType peType, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXOffset, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYOffset, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdRotation, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumXRadialGrids, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumYCircularGrids);

    /// <summary>
    /// Fills two SGridLineInfo structures passed by reference, one for X/radial lines and one for
    /// Y/circular lines. The struct layout must match what the COM object expects, since the
    /// marshaler copies the fields in and back out.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(24)]
    void GetGridInfoForGridSys([global::System.Runtime.InteropServices.In] int lGridSysID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref SGridLineInfo pXRadial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref SGridLineInfo pYCircular);

    /// <summary>
    /// Given a story and a plan point, returns a grid system ID and the X and Y grid labels as
    /// BSTRs. The parameter is spelled plGrydSysID in the signature; names do not affect COM
    /// binding, only position.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(25)]
    void GetGridSysLabelsAtStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] double dXLoc, [global::System.Runtime.InteropServices.In] double dYLoc, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plGrydSysID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrXGridLabel, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrYGridLabel);

    /// <summary>
    /// Returns the count of columns stacked with the given column and writes their IDs through the
    /// plStackIDs pointer. The count comes back as a separate in/out int; the pointer carries no
    /// length of its own.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(26)]
    void GetColumnStack([global::System.Runtime.InteropServices.In] int lColID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumInStack, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr plStackIDs);

    /// <summary>
    /// Model-wide list of member IDs filtered by member type and material. lNumIDs is in/out, so
    /// its value is sent before the call and replaced with the callee's count after.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(27)]
    void GetAllMemberIDsFor([global::System.Runtime.InteropServices.In] EUniqueMemberTypeID eMemType, [global::System.Runtime.InteropServices.In] EMATERIALTYPES eMaterial, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int lNumIDs, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr plIDs);

    /// <summary>
    /// Returns only the beam count for one story, the same figure GetStoryInfo reports among its
    /// other outputs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(28)]
    void GetNumBeamsOnStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumBeams);

    /// <summary>
    /// Like GetColumnStack but limited to columns from lColBotID up to lColTopID, with the count in
    /// plNumInStack and IDs behind ppalColIDs.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(29)]
    void GetColumnStackBetween([global::System.Runtime.InteropServices.In] int lColBotID, [global::System.Runtime.InteropServices.In] int lColTopID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumInStack, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr ppalColIDs);

    /// <summary>
    /// Takes no story selector: lNumStories returns a count and alSplices a pointer for per-story
    /// data. The element type behind alSplices is not declared here, so the caller must know it.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(30)]
    void GetStorySpliceInfo([global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int lNumStories, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr alSplices);

    /// <summary>
    /// Takes and returns nothing, so any effect is on state held inside the COM object; results
    /// already copied into managed variables are not touched.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(31)]
    void Reset();

    /// <summary>
    /// For one column, returns maximum and minimum depths for two directions named major and minor.
    /// The four outputs follow max-then-min order per direction.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(32)]
    void GetBeamDepthFramingIntoColumn([global::System.Runtime.InteropServices.In] int lColID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdMaxMajorDepth, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdMinMajorDepth, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdMaxMinorDepth, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdMinMinorDepth);

    /// <summary>
    /// Returns just the story label as a BSTR, without the other fields that GetStoryInfo returns.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(33)]
    void GetStoryLabel([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrStoryLabel);

    /// <summary>
    /// The only query that returns a value directly: with HRESULT translation, the int is the
    /// callee's return value. It takes a story and a plan point; a failing call throws instead of
    /// returning.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(34)]
    int PointIsExposed([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] double dX, [global::System.Runtime.InteropServices.In] double dY);

    /// <summary>
    /// Returns a single elevation for one story through an in/out double.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(35)]
    void GetStoryElevation([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdStoryElev);

    /// <summary>
    /// Returns a slab area count and three pointers for thicknesses, areas and labels. ppbstrLabels
    /// is marked [In] only, but as a by-value IntPtr that makes no difference: the callee still
    /// receives the pointer and can write through it. Element types and who frees any strings are
    /// not declared here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(36)]
    void GetStoryConcSlabThicknessArea([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumSlabAreas, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr padThickness, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr padArea, [global::System.Runtime.InteropServices.In] IntPtr ppbstrLabels);

    /// <summary>
    /// The only method here without [In]/[Out] attributes; the ref parameters still marshal both
    /// ways, since that is the default for by-reference parameters. It returns the story name and
    /// the member's label for one member ID.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(37)]
    void GetMemberStoryLabelFromID(int lMemberID, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] ref string pbstrStoryName, ref int plMemberLabel);

    /// <summary>
    /// Deck count for a story; the returned count bounds the deck index passed to GetDeckInfo,
    /// though the signature does not fix whether indexing starts at zero or one.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(38)]
    void GetNumDecksOnStory([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumDecks);

    /// <summary>
    /// Returns a deck's size string, thickness and point count, with the X, Y and Z coordinates
    /// written through three separate pointers. The coordinate parameters are named with an integer
    /// prefix, but only IntPtr is declared, so the element type must come from elsewhere.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(39)]
    void GetDeckInfo([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] int lDeck, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr), global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref string pbstrSize, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdThickness, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumDeckPoints, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr pplXpts, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr pplYpts, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr pplZpts);

    /// <summary>
    /// Perimeter count for a story, the count used with GetStoryPerimeter's lPerimeter index.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(40)]
    void GetNumStoryPerimeters([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumPerimeters);

    /// <summary>
    /// Same point-list shape as GetDeckInfo: a point count and three pointers for X, Y and Z. The
    /// caller must read the count before reading through the pointers.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(41)]
    void GetStoryPerimeter([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] int lPerimeter, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumPoints, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr pplXpts, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr pplYpts, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr pplZpts);

    /// <summary>
    /// Returns a length and a width for the support at each beam end, start pair first then end
    /// pair.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(42)]
    void GetBeamSupportDims([global::System.Runtime.InteropServices.In] int lBeamID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdSuppLengthStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdSuppWidthStart, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdSuppLengthEnd, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdSuppWidthEnd);

    /// <summary>
    /// Returns a wall group's centroid, angle and member count. palWallsColsListInGroup is a ref
    /// int, so the marshaler passes the address of exactly one int; the managed side supplies no
    /// wider buffer for the list.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(43)]
    void GetLatWallGroupGeom([global::System.Runtime.InteropServices.In] int lStoryNoOrID, [global::System.Runtime.InteropServices.In] int lWallGroupIndex, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdXCentroid, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdYCentroid, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdZCentroid, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref double pdAngle, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumWallsColsInGroup, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int palWallsColsListInGroup);

    /// <summary>
    /// Takes an interface GUID by reference and returns an object marshaled as IUnknown, so the
    /// result can be cast to any managed COM interface the object implements.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(44)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
    object GetInterfacePointer([global::System.Runtime.InteropServices.In] ref Guid riid);

    /// <summary>
    /// Selects an interface by enum value instead of GUID and returns it marshaled as IDispatch,
    /// which suits late-bound callers that use DispIds.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(45)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
    object GetDispInterfacePointerByEnum([global::System.Runtime.InteropServices.In] EINTERFACES nInterface);

    /// <summary>
    /// Variant of GetColumnStack that also filters by material match; the same count-plus-pointer
    /// shape applies.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(46)]
    void GetColumnStackMatchMaterial([global::System.Runtime.InteropServices.In] int lColID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plNumInStack, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] IntPtr plStackIDs);

    /// <summary>
    /// Uses a true out parameter: nothing from the caller's variable is sent, only the callee's int
    /// comes back. The flag is an int, not bool.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(47)]
    void IsColumnAHanger([global::System.Runtime.InteropServices.In] int lColID, out int bHanger);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(48)]
    void GetBeamRigidLinkInfo([global::System.Runtime.InteropServices.In] int lBeamID, out double dIX, out double dIY, out double dIZ, out double dJX, out double dJY, out double dJZ, out int lIMemberID, out int lJMemberID);

    /// <summary>
    /// Out-only int flag for one column, returned the same way as IsColumnAHanger.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(49)]
    void IsItAnOffsetColumn([global::System.Runtime.InteropServices.In] int lColID, out int pbOffsetCol);

    /// <summary>
    /// Column version of GetBeamRigidLinkInfo with only the J end: three coordinates and one member
    /// ID, all out only.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(50)]
    void GetColumnRigidLinkInfo([global::System.Runtime.InteropServices.In] int lColID, out double dJX, out double dJY, out double dJZ, out int lJMemberID);

    /// <summary>
    /// Returns one int for the given column through an in/out reference; the signature does not say
    /// what the values mean.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(51)]
    void GetColumnLoadSharing([global::System.Runtime.InteropServices.In] int lColumnID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plLoadSharing);

    /// <summary>
    /// Wall counterpart of GetColumnLoadSharing, keyed by wall ID.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(52)]
    void GetWallLoadSharing([global::System.Runtime.InteropServices.In] int lWallID, [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.In] ref int plLoadSharing);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(53)]
    void GetTiltUpWallInfo([global::System.Runtime.InteropServices.In] int lWallID, out int bIsTiltUpWall, out int bHasGapI, out int bHasGapJ);

    /// <summary>
    /// The two results are marshaled differently: nFaceExposurePrimary is ref, so the caller's
    /// value is sent in and the callee's value copied back, while nFaceExposureSecondary is out
    /// only and never sends the caller's value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(54)]
    void GetExposureInfo([global::System.Runtime.InteropServices.In] int lWallID, ref int nFaceExposurePrimary, out int nFaceExposureSecondary);
  }
}
