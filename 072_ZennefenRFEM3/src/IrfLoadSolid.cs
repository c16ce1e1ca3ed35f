/*
 * Declares the COM interface for a single solid load: read its RF_LOAD_SOLID data, write it back
 * by reference, or delete it. The methods must stay in native vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport, Guid("94B9870C-0369-4D5D-B3A5-4D6F624CF155"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfLoadSolid
    {

        [MethodImpl(MethodImplOptions.InternalCall)]
        RF_LOAD_SOLID rfGetData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfSetData(ref RF_LOAD_SOLID pLSolid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void rfDelete();
    }
}
