/*
 * COM view of a rotated surface with the same slot layout as the other surface interfaces. Each
 * setter takes its structure by reference as input only, and because no method uses PreserveSig, a
 * failing HRESULT surfaces as an exception.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("DD9F9386-ACA4-4420-8FA8-AEE8AFD20D1F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfSurfaceRotated : IrfSurface
    {
        RF_SURFACE rfGetData();
        void rfSetData([In] ref RF_SURFACE pSurface);
        RF_SURFACE_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        RF_SURFACE_AXES rfGetAxes();
        void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        void rfDelete();
        RF_SURFACE_ROTATED rfGetDataRotated();
        void rfSetDataRotated([In] ref RF_SURFACE_ROTATED pSurface);
    }
}
