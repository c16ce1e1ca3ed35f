/*
 * Extends the member interface with access to a local coordinate system. It repeats the three base
 * methods first so the native vtable slots line up, since IUnknown-based interop does not inherit
 * them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport, Guid("25BA6972-ADFA-44B9-9D32-6619BDC7F8F8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfMember2 : IrfMember
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        RF_MEMBER rfGetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfSetData([In] ref RF_MEMBER pMember);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfDelete();

        /// <summary>
        /// Returns a live IrfLocalCS interface for the given double parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLocalCS rfGetLocalCS([In] double rParam);
    }
}
