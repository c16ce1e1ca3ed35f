/*
 * Reads RF_DIMENSION2 and deletes; unlike IrfDimension, it offers no rfSetData.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("AA578A2A-423D-4A59-821E-69C2D4B41E01")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDimension2
    {
        RF_DIMENSION2 rfGetData();

        void rfDelete( );
    }
}
