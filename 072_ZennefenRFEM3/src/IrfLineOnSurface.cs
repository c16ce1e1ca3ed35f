/*
 * Declares the IUnknown vtable that managed code uses to reach a native line object. It has four
 * shared line calls, then a get/set pair for its RF_LINE_ONSURFACE record.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM3
{
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("9ED68B42-CC91-47D1-962E-77AA4733799F")]
	public interface IrfLineOnSurface : IrfLine2
	{
		/// <summary>
		/// COM interop builds the vtable from these declarations in order, so moving a member would
		/// call the wrong native slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE2 rfGetData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetData([In]ref RF_LINE2 pLine);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfDelete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLocalCS rfGetLocalCS([In]double rParam);
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE_ONSURFACE rfGetDataOnSurface();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetDataOnSurface([In]ref RF_LINE_ONSURFACE pLine);
	}
}
