/*
 * COM view of a trajectory surface, read and written as general surface data, grid, axes and a
 * trajectory-specific record. The shared members are declared here again so that the vtable lists
 * them first.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("E88262F6-3460-499D-B983-C7796CFD468E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfSurfaceTrajectory : IrfSurface
    {
        RF_SURFACE rfGetData();
        void rfSetData([In] ref RF_SURFACE pSurface);
        RF_SURFACE_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        RF_SURFACE_AXES rfGetAxes();
        void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        void rfDelete();
        RF_SURFACE_TRAJECTORY rfGetDataTrajectory();
        void rfSetDataTrajectory([In] ref RF_SURFACE_TRAJECTORY pSurface);
    }
}
