/*
 * Reaches a native COM object through three vtable slots in fixed order: read its RF_LINE_SUPPORT
 * record, write one back, or delete it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM3
{
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("86EFF329-5054-43DC-B4FE-FAE49DCA4F2F")]
	public interface IrfLineSupport
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE_SUPPORT rfGetData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetData([In]ref RF_LINE_SUPPORT pSupport);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
