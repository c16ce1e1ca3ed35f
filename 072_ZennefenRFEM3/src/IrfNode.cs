/*
 * Declares the COM interface for one node: read RF_NODE data, write it back by reference, or
 * delete it, in native vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("0CF472EF-A224-49FF-8037-B94775544963"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfNode
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_NODE rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_NODE pNode);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
