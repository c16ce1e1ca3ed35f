/*
 * Declares a COM interface that lets .NET code read and edit the loads of a load case held by a
 * COM server. The runtime forwards each call across COM and converts structs, arrays and strings
 * to their native forms. Each of thirteen load kinds gets a set of five members: a count, a
 * single-item getter, a single-item setter that returns an interface for that item, and a bulk
 * getter and setter over a struct array that the caller supplies. The Line2 and Member2 kinds get
 * sets of four, with no count. Every member is redeclared with new, so this interface lays out its
 * whole vtable itself, in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	/// <summary>
	/// ComImport with this Guid makes the runtime ask the COM object for exactly this interface ID
	/// through QueryInterface when a reference is cast to IrfLoadCase3. InterfaceIsDual puts the
	/// three IUnknown slots and the four IDispatch slots first (slots 0 to 6), so
	/// rfPrepareModification takes slot 7 and each later member takes the next slot.
	/// </summary>
	[ComVisible(true), ComImport]
	[Guid("51A67107-430B-4B96-B6B5-3496EBC4ADF2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IrfLoadCase3 : IrfLoadCase2
	{
		/// <summary>
		/// InternalCall with MethodCodeType.Runtime gives these methods no managed body; the
		/// runtime sends each call through the COM vtable. Moving, removing or inserting any
		/// declaration shifts the slot of every member after it, and calls would then reach a
		/// different native method. That is why inherited members are listed again here, in order.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfPrepareModification();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfFinishModification();

		/// <summary>
		/// PreserveSig is not set, so the runtime checks the native HRESULT and throws a .NET
		/// exception when it reports failure. The declared return value is the native method's
		/// trailing out parameter.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new RF_LOAD_CASE rfGetData();

		/// <summary>
		/// ref passes pLCase by address. Unlike rfSetLine2 and rfSetMember2 below, it has no [In]
		/// attribute, so the marshaler treats the parameter as in and out.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetData(ref RF_LOAD_CASE pLCase);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfDelete();

		/// <summary>
		/// In a COM interface a bool return is marshaled as VARIANT_BOOL by default, so any nonzero
		/// value from the server reads as true.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool rfHasResults();

		/// <summary>
		/// rfGetNodeCount through rfSetNodeArr are the first of thirteen sets with the same shape.
		/// The notes on the count, single-item and array methods here hold for every later set with
		/// the matching signature.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetNodeCount();

		/// <summary>
		/// iNo and at go to the server as a plain int and an enum value, and the server decides how
		/// they pick the item. The returned pointer is wrapped in a runtime callable wrapper typed
		/// as IrfLoadNode, so the caller gets an interface on the server's object rather than a
		/// data value.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadNode rfGetNode(int iNo, ITEM_AT at);

		/// <summary>
		/// The data goes in by reference, and the result comes back as an IrfLoadNode interface
		/// wrapped the same way as in rfGetNode.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadNode rfSetNode(ref RF_LOAD_NODE pLNode);

		/// <summary>
		/// [Out] with LPArray passes a pointer to the first element of an array the caller
		/// allocates. iSize has no SizeParamIndex link, so the marshaler sizes the native buffer
		/// from pArray's own length, and the caller must keep iSize and pArray.Length consistent.
		/// Data flows back into pArray only, and the int result arrives as the native retval.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetNodeArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_NODE[] pArray);

		/// <summary>
		/// [In] marks the array as input only, so the marshaler does not copy it back after the
		/// call. iSize travels alongside as a plain int and does not bound the buffer.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetNodeArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_NODE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetLineCount();

		/// <summary>
		/// rfGetLine here and rfGetLine2 further down take the same iNo and at arguments but return
		/// different interface types, IrfLoadLine and IrfLoadLine2, and each pairs with its own
		/// data struct.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadLine rfGetLine(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadLine rfSetLine(ref RF_LOAD_LINE pLLine);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetLineArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_LINE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetLineArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_LINE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetMemberCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadMember rfGetMember(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadMember rfSetMember(ref RF_LOAD_MEMBER pLMember);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetMemberArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_MEMBER[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetMemberArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_MEMBER[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetSurfaceCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadSurface rfGetSurface(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadSurface rfSetSurface(ref RF_LOAD_SURFACE pLSurface);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetSurfaceArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_SURFACE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetSurfaceArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_SURFACE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeConcentratedCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeConcentrated rfGetFreeConcentrated(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeConcentrated rfSetFreeConcentrated(ref RF_LOAD_FREE_CONCENTRATED pLFree);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeConcentratedArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_CONCENTRATED[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetFreeConcentratedArr(int iSize,  [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_CONCENTRATED[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeLineCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeLine rfGetFreeLine(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeLine rfSetFreeLine(ref RF_LOAD_FREE_LINE pLFree);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeLineArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_LINE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetFreeLineArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_LINE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeRectangleCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeRectangle rfGetFreeRectangle(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeRectangle rfSetFreeRectangle(ref RF_LOAD_FREE_RECTANGLE pLFree);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeRectangleArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_RECTANGLE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetFreeRectangleArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_RECTANGLE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreePolygonCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreePolygon rfGetFreePolygon(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreePolygon rfSetFreePolygon(ref RF_LOAD_FREE_POLYGON pLFree);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreePolygonArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_POLYGON[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetFreePolygonArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_POLYGON[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeCircleCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeCircle rfGetFreeCircle(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadFreeCircle rfSetFreeCircle(ref RF_LOAD_FREE_CIRCLE pLFree);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetFreeCircleArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_CIRCLE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetFreeCircleArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_FREE_CIRCLE[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetNodeDeformCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadNodeDeform rfGetNodeDeform(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadNodeDeform rfSetNodeDeform(ref RF_LOAD_NODE_DEFORM pLDeform);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetNodeDeformArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_NODE_DEFORM[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetNodeDeformArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_NODE_DEFORM[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetLineDeformCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadLineDeform rfGetLineDeform(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadLineDeform rfSetLineDeform(ref RF_LOAD_LINE_DEFORM pLDeform);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetLineDeformArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_LINE_DEFORM[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetLineDeformArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_LINE_DEFORM[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetImperfectionCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadImperfection rfGetImperfection(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadImperfection rfSetImperfection(ref RF_LOAD_IMPERFECTION pLImperfection);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetImperfectionArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_IMPERFECTION[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetImperfectionArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_IMPERFECTION[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetSolidCount();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadSolid rfGetSolid(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadSolid rfSetSolid(ref RF_LOAD_SOLID pLSolid);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetSolidArr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_SOLID[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetSolidArr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_SOLID[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfCheckLoad();

		/// <summary>
		/// bEnable is a bool in a COM interface, so it crosses as a VARIANT_BOOL by default.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfEnableSelections(bool bEnable);

		/// <summary>
		/// list crosses as a BSTR that the marshaler allocates before the call and frees after it.
		/// rfGetLastObjectNo and rfSetObjectID take the same RF_LOAD_OBJECTS enum as type, so one
		/// value names the object kind for all three calls.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSelectObjects(RF_LOAD_OBJECTS type, [In, MarshalAs (UnmanagedType.BStr)]String list);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetLastObjectNo(RF_LOAD_OBJECTS type);

		/// <summary>
		/// The Line2 and Member2 sets have no count method of their own, and otherwise follow the
		/// same iNo/at and array-passing shape as the thirteen sets above.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadLine2 rfGetLine2(int iNo, ITEM_AT at);

		/// <summary>
		/// [In] on the ref parameter keeps the pass-by-address of ref but tells the marshaler not
		/// to copy the struct back after the call, unlike the plain ref of rfSetLine.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadLine2 rfSetLine2([In] ref RF_LOAD_LINE2 pLLine);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetLine2Arr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_LINE2[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetLine2Arr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_LINE2[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadMember2 rfGetMember2(int iNo, ITEM_AT at);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs (UnmanagedType.Interface)]
		new IrfLoadMember2 rfSetMember2([In] ref RF_LOAD_MEMBER2 pLMember);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new int rfGetMember2Arr(int iSize, [Out, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_MEMBER2[] pArray);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetMember2Arr(int iSize, [In, MarshalAs (UnmanagedType.LPArray)] RF_LOAD_MEMBER2[] pArray);

		/// <summary>
		/// strID crosses as a BSTR, like list in rfSelectObjects. type, iNo and at are the same
		/// kinds of arguments the getters above take, and they are passed through unchanged.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetObjectID(RF_LOAD_OBJECTS type, int iNo, ITEM_AT at, [MarshalAs (UnmanagedType.BStr)] String strID);
	}
}
