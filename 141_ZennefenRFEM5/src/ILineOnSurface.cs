using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineOnSurface interface
	/// </summary>
	[Guid("FB091DE4-85CD-4A14-AE0A-73676F89807F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineOnSurface : Zennefen.RFEM5.ILine
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "Line" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new Line GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Line">See also <see cref = "Line" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetData([In] ref Line Line);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Delete();

        /// <summary>
        /// Gets coordinate system corresponding to required line parameter on current line.
        /// </summary>
        /// <param name="Param">Parameter on line where local coordinate system is determined</param>
        /// <returns>See also <see cref = "CoordinateSystem" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new Zennefen.RFEM5.ICoordinateSystem GetLocalCoordinateSystem([In] double Param);

        /// <summary>
        /// Gets 3D point on current line given by required parameter.
        /// The parameter has to be between value 0 and 1. 
        /// </summary>
        /// <param name="Param">Parameter on line to determine point on line</param>
        /// <returns>See also <see cref = "Point3D" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        new Point3D GetPointOnLine([In] double Param);

        /// <summary>
        /// Gets line
        /// </summary>
        /// <returns>See also <see cref = "LineOnSurface" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineOnSurface GetExtraData();

        /// <summary>
        /// Sets line
        /// </summary>
        /// <param name="Line">See also <see cref = "LineOnSurface" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetExtraData([In] ref LineOnSurface Line);
	}
}
