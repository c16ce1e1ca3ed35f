/*
 * COM interface for angular dimensions: rfGetData reads RF_DIMENSION_ANGULAR, rfSetData writes it
 * by reference, and rfDelete takes no arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("99A83BDA-64D2-4A7A-9D10-0FE1B9669B06")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfDimensionAngular
    {
        RF_DIMENSION_ANGULAR rfGetData();

        void rfSetData([In] ref RF_DIMENSION_ANGULAR pDimension);

        void rfDelete();
    }
}
