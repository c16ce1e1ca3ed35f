/*
 * Drives one native load case over COM. Besides reading, writing and deleting the case record, it
 * repeats a five-call pattern for each kind of load: count, fetch one as a COM object, set one
 * from a record and get its object back, and copy many records out or in through a caller-owned
 * array. Calls go through the IUnknown vtable in declaration order. Because there is no
 * PreserveSig, a failing native HRESULT is thrown as an exception. A final group checks the loads
 * and works with object selections.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM3
{
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("D9E96EC6-A55B-4695-8792-F7D03DC797D5")]
	public interface IrfLoadCase
	{
		/// <summary>
		/// Both take and return nothing, so whatever they change is held only by the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfPrepareModification();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfFinishModification();

		/// <summary>
		/// The record comes back by value as the native method's retval.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LOAD_CASE rfGetData();
		/// <summary>
		/// Unlike the line interfaces, this ref has no [In], so it marshals as in/out and the
		/// caller's struct may hold values written back by native code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_CASE pLCase);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfDelete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool rfHasResults();

		/// <summary>
		/// Used with rfGetNodeArr, this gives the length to allocate: if it returns 3, pass iSize 3
		/// and a new RF_LOAD_NODE[3].
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetNodeCount();
		/// <summary>
		/// iNo and the ITEM_AT value go to native code unchanged, and native code decides how they
		/// pick the node.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadNode rfGetNode(int iNo, ITEM_AT at);
		/// <summary>
		/// This ref is also in/out, and the call hands back an IrfLoadNode for the record just set.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadNode rfSetNode(ref RF_LOAD_NODE pLNode);
		/// <summary>
		/// No SizeParamIndex links iSize to pArray, so the marshaler sizes the buffer from
		/// pArray.Length alone. iSize must not exceed that length. The meaning of the int result is
		/// decided by native code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetNodeArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_NODE[] pArray);
		/// <summary>
		/// Here the array travels one way, into native code, and the same rule holds: iSize must
		/// not exceed pArray.Length.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetNodeArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_NODE[] pArray);

		/// <summary>
		/// Line, member and surface loads repeat the node pattern exactly; only the record and COM
		/// types differ.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetLineCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadLine rfGetLine(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadLine rfSetLine(ref RF_LOAD_LINE pLLine);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetLineArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_LINE[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetLineArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_LINE[] pArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetMemberCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadMember rfGetMember(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadMember rfSetMember(ref RF_LOAD_MEMBER pLMember);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetMemberArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_MEMBER[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetMemberArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_MEMBER[] pArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetSurfaceCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadSurface rfGetSurface(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadSurface rfSetSurface(ref RF_LOAD_SURFACE pLSurface);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetSurfaceArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_SURFACE[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetSurfaceArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_SURFACE[] pArray);
		
		/// <summary>
		/// Free concentrated, line, rectangle, polygon and circle loads follow, each with the same
		/// five calls in this fixed slot order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeConcentratedCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeConcentrated rfGetFreeConcentrated(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeConcentrated rfSetFreeConcentrated(ref RF_LOAD_FREE_CONCENTRATED pLFree);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeConcentratedArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_CONCENTRATED[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetFreeConcentratedArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_CONCENTRATED[] pArray);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeLineCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeLine rfGetFreeLine(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeLine rfSetFreeLine(ref RF_LOAD_FREE_LINE pLFree);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeLineArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_LINE[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetFreeLineArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_LINE[] pArray);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeRectangleCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeRectangle rfGetFreeRectangle(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeRectangle rfSetFreeRectangle(ref RF_LOAD_FREE_RECTANGLE pLFree);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeRectangleArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_RECTANGLE[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetFreeRectangleArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_RECTANGLE[] pArray);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreePolygonCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreePolygon rfGetFreePolygon(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreePolygon rfSetFreePolygon(ref RF_LOAD_FREE_POLYGON pLFree);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreePolygonArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_POLYGON[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetFreePolygonArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_POLYGON[] pArray);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeCircleCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeCircle rfGetFreeCircle(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadFreeCircle rfSetFreeCircle(ref RF_LOAD_FREE_CIRCLE pLFree);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetFreeCircleArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_CIRCLE[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetFreeCircleArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_FREE_CIRCLE[] pArray);
		
		/// <summary>
		/// Node deformation, line deformation, imperfection and solid loads close the per-kind
		/// groups. Inserting a declaration among them would shift every later slot, including
		/// rfCheckLoad and the selection calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetNodeDeformCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadNodeDeform rfGetNodeDeform(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadNodeDeform rfSetNodeDeform(ref RF_LOAD_NODE_DEFORM pLDeform);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetNodeDeformArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_NODE_DEFORM[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetNodeDeformArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_NODE_DEFORM[] pArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetLineDeformCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadLineDeform rfGetLineDeform(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadLineDeform rfSetLineDeform(ref RF_LOAD_LINE_DEFORM pLDeform);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetLineDeformArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_LINE_DEFORM[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetLineDeformArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_LINE_DEFORM[] pArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetImperfectionCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadImperfection rfGetImperfection(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadImperfection rfSetImperfection(ref RF_LOAD_IMPERFECTION pLImperfection);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetImperfectionArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_IMPERFECTION[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetImperfectionArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_IMPERFECTION[] pArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetSolidCount();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadSolid rfGetSolid(int iNo, ITEM_AT at);
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLoadSolid rfSetSolid(ref RF_LOAD_SOLID pLSolid);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetSolidArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_SOLID[] pArray);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetSolidArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LOAD_SOLID[] pArray);

		/// <summary>
		/// It has no input and no result, so its only way to report failure to managed code is a
		/// failing HRESULT, thrown as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfCheckLoad();

		/// <summary>
		/// No MarshalAs is given, so bEnable uses the default interop marshaling for bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfEnableSelections([In]bool bEnable);
		/// <summary>
		/// list is marshaled as a BSTR, which the marshaler allocates for the call and frees
		/// afterwards; a null string passes as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSelectObjects([In]RF_LOAD_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)]string list);
		/// <summary>
		/// It takes the same RF_LOAD_OBJECTS selector as rfSelectObjects, so one enum value names
		/// the object kind in both calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		int rfGetLastObjectNo([In]RF_LOAD_OBJECTS type);
	}
}
