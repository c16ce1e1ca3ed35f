/*
 * Declares a standalone COM interface that reads and writes mesh settings as RF_MESH_SETTINGS2. It
 * does not derive from IrfMeshSettings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("5659C20C-FDF8-4F79-AB0A-6FE1136FB721"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMeshSettings2
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_SETTINGS2 rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MESH_SETTINGS2 pMeshSettings);

}

}
