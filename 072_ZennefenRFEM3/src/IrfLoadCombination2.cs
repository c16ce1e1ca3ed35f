/*
 * Extends the load combination interface while keeping the base layout. The four inherited members
 * are redeclared with new in the base order so they keep slots 7 to 10, and the three added
 * members follow at slots 11, 12 and 13. The design situation and the quadratic combination are
 * read as whole values. The quadratic combination is written back through an [In] ref, which the
 * marshaler does not copy back after the call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[ComVisible(true), ComImport]
	[Guid("11F0795C-F339-4D1A-9E73-48446E1BA72C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IrfLoadCombination2 : IrfLoadCombination
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new RF_LOAD_COMBINATION rfGetData();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfSetData(ref RF_LOAD_COMBINATION pCo);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new void rfDelete();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		new bool rfHasResults();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		RF_DESIGN_SITUATION_TYPE rfGetDesignSituation();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		RF_QUADRATIC_COMBINATION rfGetQuadraticCombination();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void rfSetQuadraticCombination([In] ref RF_QUADRATIC_COMBINATION pQuad);
	}
}
