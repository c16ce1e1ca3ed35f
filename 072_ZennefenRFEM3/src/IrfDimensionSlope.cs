/*
 * Get, set and delete trio typed on RF_DIMENSION_SLOPE under its own GUID; declaration order
 * defines the vtable slots.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("8FF7C884-2B74-40C9-970F-0795BE3065A2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDimensionSlope
    {
        RF_DIMENSION_SLOPE rfGetData();
        
        void rfSetData([In] ref RF_DIMENSION_SLOPE pDimension);

        void rfDelete();
    }
}
