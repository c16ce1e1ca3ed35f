using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SurfaceSupportNonlinearity" object.
    /// </summary>
    [ComImport, Guid("FD8BCE26-115E-496F-93D4-EDA23888FDE1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISurfaceSupportNonlinearity
    {
        /// <summary>
        /// Gets parameters of surface support nonlinearity.
        /// </summary>
        /// <returns>
        /// SurfaceSupportNonlinearity data structure
        /// </returns>
        SurfaceSupportNonlinearity
        GetData();

        /// <summary>
        /// Sets parameters of surface support nonlinearity.
        /// </summary>
        /// <param name="NL">SurfaceSupportNonlinearity data structure</param>
        void
        SetData(
            [In] ref SurfaceSupportNonlinearity NL);
    }
}
