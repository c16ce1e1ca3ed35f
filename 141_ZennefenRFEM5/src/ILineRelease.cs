using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineRelease interface
	/// </summary>
	[Guid("F328C568-AAC6-442B-9BFD-9F2BC364BF1F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineRelease
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LineRelease" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineRelease GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Release">See also <see cref = "LineRelease" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LineRelease Release);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
