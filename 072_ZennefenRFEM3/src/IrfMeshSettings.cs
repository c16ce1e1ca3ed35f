/*
 * Declares the COM interface that reads and writes mesh settings as one RF_MESH_SETTINGS struct.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("3673E83D-74A4-48C3-AB3C-44E105BE9F17"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMeshSettings
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_SETTINGS rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MESH_SETTINGS pMeshSettings);
}

}
