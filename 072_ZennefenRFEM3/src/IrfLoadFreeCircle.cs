/*
 * Declares the COM interface for a single free circle load; IrfLoadCase3.rfGetFreeCircle and
 * rfSetFreeCircle return this type. Its data moves as the same RF_LOAD_FREE_CIRCLE value that the
 * load case's array calls use.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	[ComVisible(true), ComImport]
	[Guid("6D88132A-BB05-4EAC-8EC1-FC44C14A343B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IrfLoadFreeCircle
	{
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		RF_LOAD_FREE_CIRCLE rfGetData();

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void rfSetData(ref RF_LOAD_FREE_CIRCLE pLFree);

		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void rfDelete();
	}
}
