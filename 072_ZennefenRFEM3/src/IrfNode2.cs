/*
 * Extends the node interface with rfSetCS, which takes an RF_CS_TYPE. The base methods are
 * declared again first so the native vtable slots line up under IUnknown-based interop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("BC131B4C-45A7-4985-A13E-B0E2F8069F7D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfNode2 : IrfNode
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_NODE rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_NODE pNode);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
 
[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetCS([In] RF_CS_TYPE csType);
}

}
