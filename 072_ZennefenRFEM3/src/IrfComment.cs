/*
 * COM interface that reads, writes and deletes a comment through RF_COMMENT; rfSetData passes the
 * record by reference as input only.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{   
    [ComImport]
    [Guid("996B6199-B948-4829-BA62-DF85744FBF4F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfComment
    {
        RF_COMMENT rfGetData( );

        void rfSetData([In] ref RF_COMMENT pComment);

        void rfDelete( );
    }
}
