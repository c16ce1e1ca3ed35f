/*
 * Declares a COM interface that extends IrfLoadCase with calls on one load case. It reads and
 * writes the case's data, deletes it and checks for results. For each kind of load (node, line,
 * member, surface, free loads, deformations, imperfections, solids) it counts items, gets or sets
 * a single item as an interface wrapper, and moves whole record arrays. The single-item calls hand
 * back further COM interfaces. The array calls move records through a buffer the caller provides,
 * whose length is passed separately in iSize.
 */
namespace Zennefen.RFEM3
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ComImport with InterfaceIsIUnknown makes this a vtable-only interface. The runtime calls each
  /// method by its slot after QueryInterface, AddRef and Release, in declaration order. Adding,
  /// removing or reordering any member below shifts every later slot and routes calls to the wrong
  /// native function. The GUID is the identifier used in QueryInterface when a wrapper is cast to
  /// this interface.
  /// </summary>
  [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("9E5033C4-7AA6-4C4C-B21D-6647BA9B34A0")]
  public interface IrfLoadCase2 : IrfLoadCase
  {
    /// <summary>
    /// Takes and returns nothing. PreserveSig is not set, so a failing HRESULT from the native side
    /// surfaces as an exception rather than as a return value, and that holds for every method in
    /// this interface.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfPrepareModification();
    /// <summary>
    /// Occupies the slot directly after rfPrepareModification. Like it, the only outcome visible
    /// here is success or an exception.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfFinishModification();
    /// <summary>
    /// The RF_LOAD_CASE result is the native method's trailing retval parameter, unmarshaled into a
    /// managed struct. To change the case, edit that struct and pass it to rfSetData.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    RF_LOAD_CASE rfGetData();
    /// <summary>
    /// A ref parameter without In or Out attributes is marshaled both ways, so fields the native
    /// side writes can show up in the caller's variable afterwards.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetData(ref RF_LOAD_CASE pLCase);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfDelete();
    /// <summary>
    /// A bool in a COM interface method without MarshalAs is marshaled as a 2-byte VARIANT_BOOL,
    /// not a 4-byte Win32 BOOL.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    bool rfHasResults();
    /// <summary>
    /// The node group sets the five-slot pattern that every load kind below repeats: a count, a
    /// single-item get and set that return an interface, and an array get and set.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetNodeCount();
    /// <summary>
    /// The returned pointer is wrapped in a runtime-callable wrapper, and a null native pointer
    /// arrives as null. Both arguments are passed by value unchanged.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadNode rfGetNode(int iNo, ITEM_AT at);
    /// <summary>
    /// The record goes in by ref, and an IrfLoadNode wrapper comes back, so the caller can keep
    /// working through that interface without a separate rfGetNode call.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadNode rfSetNode(ref RF_LOAD_NODE pLNode);
    /// <summary>
    /// The caller allocates pArray, and LPArray passes a pointer to its first element. The
    /// marshaler does not tie iSize to the array, so keep iSize no larger than pArray.Length. For
    /// example, use new RF_LOAD_NODE[n] with iSize = n.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetNodeArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_NODE[] pArray);
    /// <summary>
    /// The array is marshaled inbound only, and iSize again must not exceed pArray.Length.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetNodeArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_NODE[] pArray);
    /// <summary>
    /// The line group mirrors the node group slot for slot, with RF_LOAD_LINE records and
    /// IrfLoadLine wrappers.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetLineCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadLine rfGetLine(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadLine rfSetLine(ref RF_LOAD_LINE pLLine);
    /// <summary>
    /// Out and MarshalAs sit in separate attribute lists here. That is equivalent to the combined
    /// form used by the Line2 and Member2 array methods.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetLineArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_LINE[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetLineArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_LINE[] pArray);
    /// <summary>
    /// The member group uses the same count, get, set and array slots, typed on RF_LOAD_MEMBER and
    /// IrfLoadMember.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetMemberCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadMember rfGetMember(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadMember rfSetMember(ref RF_LOAD_MEMBER pLMember);
    /// <summary>
    /// The same buffer rule applies: the array must hold at least iSize elements.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetMemberArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_MEMBER[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetMemberArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_MEMBER[] pArray);
    /// <summary>
    /// The surface group follows the same five-slot layout with its own record and interface types.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetSurfaceCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadSurface rfGetSurface(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadSurface rfSetSurface(ref RF_LOAD_SURFACE pLSurface);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetSurfaceArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_SURFACE[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetSurfaceArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_SURFACE[] pArray);
    /// <summary>
    /// The free-load groups (concentrated, line, rectangle, polygon, circle) each follow the same
    /// five-slot pattern with their own record struct and interface type. Their slots sit
    /// consecutively, so none may be moved.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeConcentratedCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeConcentrated rfGetFreeConcentrated(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeConcentrated rfSetFreeConcentrated(ref RF_LOAD_FREE_CONCENTRATED pLFree);
    /// <summary>
    /// iSize is passed separately from the array, as in every array getter here.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeConcentratedArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_CONCENTRATED[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetFreeConcentratedArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_CONCENTRATED[] pArray);
    /// <summary>
    /// These are the free line load slots, typed on RF_LOAD_FREE_LINE and IrfLoadFreeLine.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeLineCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeLine rfGetFreeLine(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeLine rfSetFreeLine(ref RF_LOAD_FREE_LINE pLFree);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeLineArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_LINE[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetFreeLineArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_LINE[] pArray);
    /// <summary>
    /// These are the free rectangle load slots, typed on RF_LOAD_FREE_RECTANGLE and
    /// IrfLoadFreeRectangle.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeRectangleCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeRectangle rfGetFreeRectangle(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeRectangle rfSetFreeRectangle(ref RF_LOAD_FREE_RECTANGLE pLFree);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeRectangleArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_RECTANGLE[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetFreeRectangleArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_RECTANGLE[] pArray);
    /// <summary>
    /// These are the free polygon load slots, typed on RF_LOAD_FREE_POLYGON and IrfLoadFreePolygon.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreePolygonCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreePolygon rfGetFreePolygon(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreePolygon rfSetFreePolygon(ref RF_LOAD_FREE_POLYGON pLFree);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreePolygonArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_POLYGON[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetFreePolygonArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_POLYGON[] pArray);
    /// <summary>
    /// These are the free circle load slots, typed on RF_LOAD_FREE_CIRCLE and IrfLoadFreeCircle.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeCircleCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeCircle rfGetFreeCircle(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadFreeCircle rfSetFreeCircle(ref RF_LOAD_FREE_CIRCLE pLFree);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetFreeCircleArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_CIRCLE[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetFreeCircleArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_FREE_CIRCLE[] pArray);
    /// <summary>
    /// Two deformation groups, node then line, continue the same pattern with their own record and
    /// interface types.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetNodeDeformCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadNodeDeform rfGetNodeDeform(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadNodeDeform rfSetNodeDeform(ref RF_LOAD_NODE_DEFORM pLDeform);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetNodeDeformArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_NODE_DEFORM[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetNodeDeformArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_NODE_DEFORM[] pArray);
    /// <summary>
    /// The line deformation group follows the node deformation group directly in slot order.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetLineDeformCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadLineDeform rfGetLineDeform(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadLineDeform rfSetLineDeform(ref RF_LOAD_LINE_DEFORM pLDeform);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetLineDeformArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_LINE_DEFORM[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetLineDeformArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_LINE_DEFORM[] pArray);
    /// <summary>
    /// The imperfection group follows the same pattern on RF_LOAD_IMPERFECTION records.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetImperfectionCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadImperfection rfGetImperfection(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadImperfection rfSetImperfection(ref RF_LOAD_IMPERFECTION pLImperfection);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetImperfectionArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_IMPERFECTION[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetImperfectionArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_IMPERFECTION[] pArray);
    /// <summary>
    /// The solid group is the last of the original per-kind groups, typed on RF_LOAD_SOLID and
    /// IrfLoadSolid.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetSolidCount();
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadSolid rfGetSolid(int iNo, ITEM_AT at);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadSolid rfSetSolid(ref RF_LOAD_SOLID pLSolid);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetSolidArr([In] int iSize, [Out] [MarshalAs(UnmanagedType.LPArray)] RF_LOAD_SOLID[] pArray);
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetSolidArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_SOLID[] pArray);
    /// <summary>
    /// Takes and returns nothing, so its only visible result is whether it throws.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfCheckLoad();
    /// <summary>
    /// The bool argument is marshaled as a VARIANT_BOOL, the same as the result of rfHasResults.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfEnableSelections([In] bool bEnable);
    /// <summary>
    /// The list string is marshaled as a BSTR that the marshaler allocates for the call and frees
    /// afterwards. A null string goes across as a null BSTR. The list format is up to the native
    /// side.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSelectObjects([In] RF_LOAD_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)] string list);
    /// <summary>
    /// Takes the same RF_LOAD_OBJECTS selector as rfSelectObjects, passed by value, and returns the
    /// native int result.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetLastObjectNo([In] RF_LOAD_OBJECTS type);
    /// <summary>
    /// The Line2 and Member2 calls come after all the earlier groups, so their slots follow
    /// rfGetLastObjectNo. They have no count methods of their own in this interface.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadLine2 rfGetLine2([In] int iNo, ITEM_AT at);
    /// <summary>
    /// In on the ref parameter limits marshaling to the inbound direction, unlike rfSetLine, whose
    /// plain ref goes both ways.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadLine2 rfSetLine2([In] ref RF_LOAD_LINE2 pLLine);
    /// <summary>
    /// The caller-owned buffer must hold at least iSize RF_LOAD_LINE2 records.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetLine2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_LINE2[] pArray);
    /// <summary>
    /// The array is inbound only, with iSize no larger than pArray.Length.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetLine2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_LINE2[] pArray);
    /// <summary>
    /// Mirrors rfGetLine2 for members and returns an IrfLoadMember2 wrapper, or null for a null
    /// native pointer.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadMember2 rfGetMember2([In] int iNo, ITEM_AT at);
    /// <summary>
    /// Like rfSetLine2, the record is declared in-only through In on the ref.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IrfLoadMember2 rfSetMember2([In] ref RF_LOAD_MEMBER2 pLMember);
    /// <summary>
    /// The same buffer rule applies: allocate pArray first and pass an iSize within its length.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int rfGetMember2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_MEMBER2[] pArray);
    /// <summary>
    /// This is the final slot of the interface, so new members may only be appended after it.
    /// </summary>
    [MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void rfSetMember2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LOAD_MEMBER2[] pArray);
  }
}
