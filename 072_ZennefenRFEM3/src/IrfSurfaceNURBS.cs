/*
 * Exposes a native NURBS surface through COM. As in the other surface interfaces, the general get,
 * set and delete members take the first slots and the NURBS-specific pair takes the last two.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("791B4C05-82CB-4103-B916-B50660980DE4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfSurfaceNURBS : IrfSurface
    {
        RF_SURFACE rfGetData();
        void rfSetData([In] ref RF_SURFACE pSurface);
        RF_SURFACE_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        RF_SURFACE_AXES rfGetAxes();
        void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        void rfDelete();
        RF_SURFACE_NURBS rfGetDataNURBS();
        void rfSetDataNURBS([In] ref RF_SURFACE_NURBS pSurface);
    }
}
