/*
 * Gets and sets a surface's data record, grid and axes as matched getter and setter pairs. Each
 * setter receives its struct by reference and marshals it in one direction only, so a change is
 * made by getting the struct, editing the copy and setting it back.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// <para>Interface for RF surface creation.</para>
    /// <para>(The interface guid is F171A8DE-97EA-4C27-8EED-402D093285CE.)</para>
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F171A8DE-97EA-4C27-8EED-402D093285CE")]
    public interface IrfSurface
    {
        RF_SURFACE rfGetData();
        void rfSetData([In] ref RF_SURFACE pSurface);
        RF_SURFACE_GRID rfGetGrid();
        void rfSetGrid([In] ref RF_SURFACE_GRID pGrid);
        RF_SURFACE_AXES rfGetAxes();
        void rfSetAxes([In] ref RF_SURFACE_AXES pAxes);
        void rfDelete();
    }
}
