/*
 * Declares the COM interface for one member division. It reads RF_MEMBER_DIVISION data, writes it
 * back by reference, or deletes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("359BE5BC-C0CE-4CCB-8BBD-76884FDF2C9E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMemberDivision
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MEMBER_DIVISION rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MEMBER_DIVISION pDivision);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
