using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "ScaffoldingHinge" object.
    /// </summary>
    [ComImport, Guid("AEF8F2A1-CFE0-4545-AC37-0610AE1818BD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScaffoldingHinge
    {
        /// <summary>
        /// Gets nonlinearity diagram for inner tube.
        /// </summary>
        /// <returns>
        /// NonlinearityDiagram data structure
        /// </returns>
        NonlinearityDiagram
        GetInnerTube();

        /// <summary>
        /// Sets nonlinearity diagram for inner tube.
        /// </summary>
        /// <param name="Diagram">NonlinearityDiagram data structure</param>
        void
        SetInnerTube(
            [In] ref NonlinearityDiagram Diagram);

        /// <summary>
        /// Gets nonlinearity diagram for outer tube.
        /// </summary>
        /// <returns>
        /// NonlinearityDiagram data structure
        /// </returns>
        NonlinearityDiagram
        GetOuterTube();

        /// <summary>
        /// Sets nonlinearity diagram for outer tube.
        /// </summary>
        /// <param name="Diagram">NonlinearityDiagram data structure</param>
        void
        SetOuterTube(
            [In] ref NonlinearityDiagram Diagram);
    }
}
