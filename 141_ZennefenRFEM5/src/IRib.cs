using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "Rib" object.
    /// </summary>
    [ComImport, Guid("F5B741D3-4E18-48A8-991D-F79891C45084")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRib
    {
        /// <summary>
        /// Gets parameters of rib.
        /// </summary>
        /// <returns>
        /// Rib data structure
        /// </returns>
        Rib
        GetData();

        /// <summary>
        /// Sets parameters of rib.
        /// </summary>
        /// <param name="Rib">Rib data structure</param>
        void
        SetData(
            [In] ref Rib Rib);

        /// <summary>
        /// Deletes current rib calculation model.
        /// </summary>
        void
        Delete();

        /// <summary>
        /// Gets rib cross-section with evaluated internal axes system.
        /// </summary>
        /// <param name="End">
        /// Boolean parameter indicates which end (TRUE = end, FALSE = start) will be calculated.
        /// </param>
        /// <returns>RibCrossSection</returns>
        RibCrossSection
        GetRibCrossSection(
            [In] bool End = true);
    }
}
