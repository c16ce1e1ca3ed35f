/*
 * Declares the IUnknown vtable for a native line object. It has the same four shared line calls,
 * then a get/set pair for its RF_LINE_PARABOLA record.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM3
{
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("0CEA03A9-8350-495D-87F7-D8217BA94873")]
	public interface IrfLineParabola : IrfLine2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE2 rfGetData();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetData([In]ref RF_LINE2 pLine);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfDelete();
		/// <summary>
		/// Without PreserveSig, the native HRESULT is hidden: the IrfLocalCS for rParam comes from
		/// the retval, and a failing HRESULT is thrown as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		IrfLocalCS rfGetLocalCS([In]double rParam);
		[MethodImpl(MethodImplOptions.InternalCall)]
		RF_LINE_PARABOLA rfGetDataParabola();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void rfSetDataParabola([In]ref RF_LINE_PARABOLA pLine);
	}
}
