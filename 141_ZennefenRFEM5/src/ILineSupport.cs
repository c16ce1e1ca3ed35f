using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineSupport interface
	/// </summary>
	[Guid("2F0BD43C-56CF-44C6-9EE3-A08681A88AEE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineSupport
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LineSupport" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineSupport GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Support">See also <see cref = "LineSupport" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LineSupport Support);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
