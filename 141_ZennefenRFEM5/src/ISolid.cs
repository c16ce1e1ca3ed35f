using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "Solid" object.
    /// </summary>
    [ComImport, Guid("3511C578-BAA1-416C-B012-1387DB212D44")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISolid
    {
        /// <summary>
        /// Gets basic parameters of solid.
        /// </summary>
        /// <returns>
        /// Solid data structure
        /// </returns>
        Solid
        GetData();

        /// <summary>
        /// Sets basic parameters of solid.
        /// </summary>
        /// <param name="Solid">Solid data structure</param>
        void
        SetData(
            [In] ref Solid Solid);

        /// <summary>
        /// Deletes current solid model.
        /// </summary>
        void
        Delete();

        /// <summary>
        /// Gets specified axes of solid.
        /// </summary>
        /// <returns>SolidAxes</returns>
        SolidAxes
        GetAxes();

        /// <summary>
        /// Sets specified axes of solid.
        /// </summary>
        /// <param name="Axes">SolidAxes data structure</param>
        void
        SetAxes(
            [In] ref SolidAxes Axes);
    }
}
