/*
 * Declares the COM interface for one member release. It reads RF_MEMBER_RELEASE data, writes it
 * back by reference, or deletes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("D0F3683E-9D5E-4C5C-B4B4-6CF84BA1958B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMemberRelease
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MEMBER_RELEASE rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MEMBER_RELEASE pRelease);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
