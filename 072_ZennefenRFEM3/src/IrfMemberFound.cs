/*
 * Declares the COM interface for one member foundation record. It reads RF_MEMBER_FOUND data,
 * writes it back by reference, or deletes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("5CECE6D2-2101-419C-885D-56DDDF302C30"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMemberFound
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MEMBER_FOUND rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MEMBER_FOUND pFound);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
