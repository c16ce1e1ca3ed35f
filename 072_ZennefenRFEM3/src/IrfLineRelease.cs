/*
 * Reaches a native COM object through three vtable slots in fixed order: read its RF_LINE_RELEASE
 * record, write one back, or delete it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM3
{
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("FB0E5030-952F-4A68-92E1-C77F481193A9")]
	public interface IrfLineRelease
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE_RELEASE rfGetData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetData([In]ref RF_LINE_RELEASE pRelease);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
