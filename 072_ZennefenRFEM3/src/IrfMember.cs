/*
 * Declares the COM interface for one member: read RF_MEMBER data, write it back by reference, or
 * delete it, in native vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("7A815473-2D9D-436C-9820-5C3B9E702C89"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMember
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MEMBER rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MEMBER pMember);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
