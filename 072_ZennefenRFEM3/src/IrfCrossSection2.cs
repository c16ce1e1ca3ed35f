/*
 * Same get, set and delete trio as IrfCrossSection, but typed on RF_CROSS_SECTION2 under its own
 * interface GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("C6FA90DC-D17C-4D55-88A7-D63BC2CF0BBD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfCrossSection2
    {
        RF_CROSS_SECTION2 rfGetData();

        void rfSetData([In] ref RF_CROSS_SECTION2 pCrSc);

        void rfDelete();
    }
}
