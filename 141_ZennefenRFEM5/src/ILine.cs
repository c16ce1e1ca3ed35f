using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILine interface
	/// </summary>
	[Guid("F15840C7-99A5-4D84-951D-6A1725C7E08A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILine
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "Line" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Line GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Line">See also <see cref = "Line" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref Line Line);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Gets coordinate system corresponding to required line parameter on current line.
        /// </summary>
        /// <param name="Param">Parameter on line where local coordinate system is determined</param>
        /// <returns>See also <see cref = "CoordinateSystem" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ICoordinateSystem GetLocalCoordinateSystem([In] double Param);

        /// <summary>
        /// Gets 3D point on current line given by required parameter.
        /// The parameter has to be between value 0 and 1. 
        /// </summary>
        /// <param name="Param">Parameter on line to determine point on line</param>
        /// <returns>See also <see cref = "Point3D" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        Point3D GetPointOnLine([In] double Param);
	}
}
