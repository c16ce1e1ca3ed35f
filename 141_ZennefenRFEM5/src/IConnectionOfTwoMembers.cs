/*
 * Wraps one COM connection of two members, allowing its data to be read, replaced through an
 * in-only reference, or deleted.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("718C502A-DEB4-4F47-BF3E-F45CD8006C00")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IConnectionOfTwoMembers
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        ConnectionOfTwoMembers GetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData(
            [In] ref ConnectionOfTwoMembers Connection);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }
}
