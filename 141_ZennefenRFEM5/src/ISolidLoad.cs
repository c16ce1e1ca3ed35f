using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SolidLoad" object.
    /// </summary>
    [ComImport, Guid("0EE5A396-CBC0-4660-9621-067A0D733A5F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISolidLoad
    {
        /// <summary>
        /// Gets parameters of solid load.
        /// </summary>
        /// <returns>
        /// SolidLoad data structure
        /// </returns>
        SolidLoad
        GetData();

        /// <summary>
        /// Sets parameters of solid load.
        /// </summary>
        /// <param name="Load">SolidLoad data structure</param>
        void
        SetData(
            [In] ref SolidLoad Load);

        /// <summary>
        /// Deletes current solid load model.
        /// </summary>
        void
        Delete();
    }
}
