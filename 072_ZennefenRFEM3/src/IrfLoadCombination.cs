/*
 * Declares the COM interface through which .NET code calls a load combination object. rfGetData
 * and rfSetData move its data as one RF_LOAD_COMBINATION value, and on this dual interface the
 * four members take vtable slots 7 to 10 in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[ComVisible(true), ComImport]
	[Guid("3292D1CF-CC1F-4BDE-8762-08977490D988"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IrfLoadCombination
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		RF_LOAD_COMBINATION rfGetData();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void rfSetData(ref RF_LOAD_COMBINATION pCo);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void rfDelete();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool rfHasResults();

	}
}
