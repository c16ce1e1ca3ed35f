using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SurfaceLoad" object.
    /// </summary>
    [ComImport, Guid("556B9ED3-0A5C-4022-BDA9-0C3E8B0F63DC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISurfaceLoad
    {
        /// <summary>
        /// Gets parameters of surface load.
        /// </summary>
        /// <returns>
        /// SurfaceLoad data structure
        /// </returns>
        SurfaceLoad
        GetData();

        /// <summary>
        /// Sets parameters of surface load.
        /// </summary>
        /// <param name="Load">SurfaceLoad data structure</param>
        void
        SetData(
            [In] ref SurfaceLoad Load);

        /// <summary>
        /// Deletes current surface load.
        /// </summary>
        void
        Delete();
    }
}
