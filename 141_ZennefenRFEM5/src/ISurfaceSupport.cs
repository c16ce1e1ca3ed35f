using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Interface for "SurfaceSupport" object.
    /// </summary>
    [ComImport, Guid("A1BF39F6-4225-4930-8E44-A7AB7F7BC012")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISurfaceSupport
    {
        /// <summary>
        /// Allows to access object of support parameters.
        /// </summary>
        /// <returns>
        /// SurfaceSupport data structure
        /// </returns>
        SurfaceSupport
        GetData();

        /// <summary>
        /// Allows to modify object of support parameters.
        /// </summary>
        /// <param name="Support">SurfaceSupport data structure</param>
        void
        SetData(
            [In] ref SurfaceSupport Support);

        /// <summary>
        /// Deletes current surface support.
        /// </summary>
        void
        Delete();

        /// <summary>
        /// Gets nonlinearity object only for corresponding direction.
        /// </summary>
        /// <param name="Direction">Direction of support nonlinearity to be accessed</param>
        /// <returns>
        /// Nonlinearity object
        /// </returns>
        [return:MarshalAs(UnmanagedType.IUnknown)]
        object
        GetNonlinearity(
            [In] NonlinearityDirectionType Direction);
    }
}
