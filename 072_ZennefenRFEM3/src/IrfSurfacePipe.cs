/*
 * COM view of a pipe surface: general surface data, grid and axes are each read and written as a
 * whole structure, and rfGetDataPipe and rfSetDataPipe carry the pipe-specific record.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("FB2D2F5A-46BB-4F9D-878D-E09D0672BC46")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfSurfacePipe : IrfSurface
    {
        RF_SURFACE rfGetData();
        void rfSetData([In] ref RF_SURFACE pSurface);
        RF_SURFACE_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        RF_SURFACE_AXES rfGetAxes();
        void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        void rfDelete();
        RF_SURFACE_PIPE rfGetDataPipe();
        void rfSetDataPipe([In] ref RF_SURFACE_PIPE pSurface);
    }
}
