/*
 * Exposes a native B-spline surface through COM: the runtime binds it by the IID in the Guid
 * attribute and calls methods by vtable slot, so their order is fixed.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    [ComImport]
    [Guid("29A30B6C-44BA-4A92-B524-E8A79A2A721D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfSurfaceBSpline : IrfSurface
    {
        /// <summary>
        /// Declared here again because COM interop builds an IUnknown-based interface's vtable only
        /// from the members it declares itself.
        /// </summary>
        RF_SURFACE rfGetData();
        void rfSetData([In] ref RF_SURFACE pSurface);
        RF_SURFACE_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        RF_SURFACE_AXES rfGetAxes();
        void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        void rfDelete();
        RF_SURFACE_BSPLINE rfGetDataBSpline();
        void rfSetDataBSpline([In] ref RF_SURFACE_BSPLINE pSurface);
    }
}
