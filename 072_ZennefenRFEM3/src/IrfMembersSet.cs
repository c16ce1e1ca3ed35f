/*
 * Declares the COM interface for one set of members. It reads RF_MEMBERS_SET data, writes it back
 * by reference, or deletes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("2F2665B2-8F93-4E67-AEF9-C4F2ACC9541A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMembersSet
{

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MEMBERS_SET rfGetData();

[MethodImpl(MethodImplOptions.InternalCall)]
void rfSetData([In] ref RF_MEMBERS_SET pSet);

[MethodImpl(MethodImplOptions.InternalCall)]
void rfDelete();
}

}
