/*
 * COM interface that reads a dimension through the RF_DIMENSION record, writes it back by
 * reference, and deletes it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("A6940414-A0BB-4093-AEA2-82502CEBDE72")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDimension
    {
        RF_DIMENSION rfGetData( );
        
        void rfSetData([In] ref RF_DIMENSION pDimension );

        void rfDelete( );
    }
}
