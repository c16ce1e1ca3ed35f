/*
 * COM interface with a get, set and delete trio for RF_CROSS_SECTION; the slot order must stay as
 * declared.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{

    [ComImport]
    [Guid("FCDBB087-EF5D-44A1-902B-AAB2C6F2E024")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfCrossSection
    {
        RF_CROSS_SECTION rfGetData( );

        void rfSetData([In] ref RF_CROSS_SECTION pCrSc);

        void rfDelete( );
    }
}
