/*
 * Declares the COM interface for one material: read RF_MATERIAL data, write it back by reference,
 * or delete the material, in native vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("7371EEB1-A662-49C4-ACFB-956104030F27"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMaterial
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MATERIAL rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MATERIAL pMaterial);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
