/*
 * Declares the COM interface for one member nonlinearity. It reads RF_MEMBER_NL data, writes it
 * back by reference, or deletes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("F0F2152C-34C8-41F0-9F26-51A880760D82"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMemberNL
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MEMBER_NL rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MEMBER_NL pNL);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
