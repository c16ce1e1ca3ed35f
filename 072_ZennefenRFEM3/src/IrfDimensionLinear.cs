/*
 * Same get, set and delete trio as the angular interface, typed on RF_DIMENSION_LINEAR; the three
 * slots must keep this order.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("9A1469CE-CC26-47C5-B6EF-89493BEFDDB0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDimensionLinear
    {
        RF_DIMENSION_LINEAR rfGetData();

        void rfSetData([In] ref RF_DIMENSION_LINEAR pDimension);
        
        void rfDelete();
    }
}
