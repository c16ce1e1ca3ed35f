/*
 * Declares the IUnknown vtable for a native line object. It has four shared line calls, then a
 * get/set pair for its RF_LINE_TRAJECTORY record.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM3
{
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("6DC2B0E6-30C5-422A-8801-57E7CA3616F2")]
	public interface IrfLineTrajectory : IrfLine2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE2 rfGetData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetData([In]ref RF_LINE2 pLine);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfDelete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLocalCS rfGetLocalCS([In]double rParam);
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE_TRAJECTORY rfGetDataTrajectory();
		/// <summary>
		/// As with the other setters, a failing HRESULT from native code reaches the caller as an
		/// exception, not as a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetDataTrajectory([In]ref RF_LINE_TRAJECTORY pLine);
	}
}
