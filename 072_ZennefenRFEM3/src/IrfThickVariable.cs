/*
 * COM interface that gets and sets one RF_THICK_VARIABLE record as a whole and offers rfDelete,
 * called through fixed vtable slots.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("0CED239A-32F5-484C-9DA3-CB596FB30BB5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfThickVariable
    {
        RF_THICK_VARIABLE rfGetData();

        void rfSetData([In] ref RF_THICK_VARIABLE pThickVar);

        void rfDelete();
    }
}
