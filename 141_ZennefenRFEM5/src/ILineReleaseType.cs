using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineReleaseType interface
	/// </summary>
	[Guid("48F05514-2045-4613-8FB9-F172D79E22FA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineReleaseType
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LineReleaseType" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineReleaseType GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Type">See also <see cref = "LineReleaseType" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LineReleaseType Type);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Gets object of line nonlinearity.
        /// </summary>
        /// <param name="Direction">Direction of specific nonlinearity</param>
        /// <returns>Object of specific type (<see cref = "StiffnessNonlinearity" />, <see cref = "StrengthNonlinearity" />)</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetNonlinearity([In] NonlinearityDirectionType Direction);
	}
}
