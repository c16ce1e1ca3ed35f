/*
 * Declares the COM interface for one nodal support. It reads RF_NODE_SUPPORT data, writes it back
 * by reference, or deletes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("37126798-2676-4C5A-AF50-896B52D7B94A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfNodeSupport
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_NODE_SUPPORT rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_NODE_SUPPORT pSupport);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
