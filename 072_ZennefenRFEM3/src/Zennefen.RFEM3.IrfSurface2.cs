/*
 * Second surface interface, adding extended data and axes-input records plus a lookup of the local
 * coordinate system. It first declares all seven IrfSurface members again in their original slot
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// <para>Interface for RF surface creation.</para>
    /// <para>(The interface guid is EE93CCF2-50E6-4DFE-B59A-B9C1AFD4DFA3.)</para>
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("EE93CCF2-50E6-4DFE-B59A-B9C1AFD4DFA3")]
    public interface IrfSurface2 : IrfSurface
    {
        new RF_SURFACE rfGetData();
        new void rfSetData([In] ref RF_SURFACE pSurface);
        new RF_SURFACE_GRID rfGetGrid();
        new void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        new RF_SURFACE_AXES rfGetAxes();
        new void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        new void rfDelete();

        RF_SURFACE2 rfGetData2();
        void rfSetData2([In] ref RF_SURFACE2 pSurface);
        RF_SURFACE_AXES_INPUT rfGetAxesInput();
        void rfSetAxesInput([In] ref RF_SURFACE_AXES_INPUT pAxes);
        /// <summary>
        /// The point is passed by reference, and the result is marshaled as an interface pointer
        /// that gives the local coordinate system for that point on the surface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLocalCS rfGetLocalCS([In] ref IPOINT pPtOnSurface);
    }
}
