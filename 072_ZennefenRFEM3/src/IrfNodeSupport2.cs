/*
 * Declares a standalone COM interface for a nodal support using RF_NODE_SUPPORT2, with get, set
 * and delete. It does not derive from IrfNodeSupport.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("E998A029-6721-4B3E-9C4A-23CCA861B53A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfNodeSupport2
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_NODE_SUPPORT2 rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_NODE_SUPPORT2 pSupport);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
