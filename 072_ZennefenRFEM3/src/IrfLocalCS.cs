/*
 * Declares the COM interface of a local coordinate system. It reads the system's data and normal
 * and converts IPOINT values from local to global coordinates and back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("C315FBB6-5A8E-48D4-9B1D-6EEE19CE993C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfLocalCS
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_LOCAL_CS rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
IPOINT rfGetNormal();

/// <summary>
/// The point is passed by reference but marked In, so it is not copied back. The converted point
/// comes back as the return value.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall)]
IPOINT rfLocalToGlobal([In] ref IPOINT pPtLocal);

[MethodImpl(MethodImplOptions.InternalCall)]
IPOINT rfGlobalToLocal([In] ref IPOINT pPtGlobal);
}

}
