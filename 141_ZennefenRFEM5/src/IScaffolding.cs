using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "Scaffolding" object.
    /// </summary>
    [ComImport, Guid("B81A63F0-318D-4A38-9990-495E01A4C908")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IScaffolding
    {
        /// <summary>
        /// Gets parameters of scaffolding.
        /// </summary>
        /// <returns>
        /// Scaffolding data structure
        /// </returns>
        Scaffolding
        GetData();

        /// <summary>
        /// Sets parameters of scaffolding.
        /// </summary>
        /// <param name="Scaffolding">Scaffolding data structure</param>
        void
        SetData(
            [In] ref Scaffolding Scaffolding);
    }
}
