/*
 * COM interface that gets and sets one RF_SURFACE_FOUND record as a whole and offers rfDelete,
 * with the slot order fixed by the native interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("6F7294F1-A202-4FD6-8D4B-2F85EEF55E24")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfSurfaceFound
    {
        RF_SURFACE_FOUND rfGetData();

        void rfSetData([In] ref RF_SURFACE_FOUND pFound);

        void rfDelete();
    }
}
