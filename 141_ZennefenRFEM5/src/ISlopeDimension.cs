using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SlopeDimension" object.
    /// </summary>
    [ComImport, Guid("ADD2805E-C7EB-42D3-ADEF-058DBF53D5AF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISlopeDimension
    {
        /// <summary>
        /// Gets basic parameters of slope.
        /// </summary>
        /// <returns>
        /// SlopeDimension data structure
        /// </returns>
        SlopeDimension
        GetData();

        /// <summary>
        /// Sets basic parameters of slope dimension.
        /// </summary>
        /// <param name="Dimension">SlopeDimension data structure</param>
        void
        SetData(
            [In] ref SlopeDimension Dimension);

        /// <summary>
        /// Deletes current slope model
        /// </summary>
        void
        Delete();
    }
}
