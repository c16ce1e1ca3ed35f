/*
 * Declares the COM interface for a single surface load. It reads RF_LOAD_SURFACE data, writes it
 * back by reference, or deletes the load, with methods kept in native vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport, Guid("3F01136C-0C5D-461E-BF4C-30959033C8D8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfLoadSurface
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        RF_LOAD_SURFACE rfGetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfSetData(ref RF_LOAD_SURFACE pLSurface);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfDelete();
    }
}
