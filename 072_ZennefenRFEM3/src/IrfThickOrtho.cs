/*
 * COM interface that gets and sets one RF_THICK_ORTHO record as a whole and offers rfDelete; the
 * slot order is fixed by the native interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("EE7CD6AD-72A3-4FF8-8689-210928068F85")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfThickOrtho
    {
        RF_THICK_ORTHO rfGetData();

        void rfSetData([In] ref RF_THICK_ORTHO thickOrtho);

        void rfDelete();
    }
}
