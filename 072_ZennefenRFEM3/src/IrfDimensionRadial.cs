/*
 * Get, set and delete trio typed on RF_DIMENSION_RADIAL; rfSetData hands the record over by
 * reference, marked input only.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("83AAA17F-5640-4F1D-B31F-5D8C6D242B5A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDimensionRadial
    {
        RF_DIMENSION_RADIAL rfGetData();

        void rfSetData([In] ref RF_DIMENSION_RADIAL pDimension);

        void rfDelete();
    }
}
