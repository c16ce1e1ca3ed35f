/*
 * COM interface that reads, writes by reference and deletes an eccentricity held in an
 * RF_ECCENTRICITY record.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("EF81B5C7-FA53-429D-9F84-DC3E69842155")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfEccentricity
    {
        RF_ECCENTRICITY rfGetData();

        void rfSetData([In] ref RF_ECCENTRICITY pEccentricity);

        void rfDelete();
    }
}
