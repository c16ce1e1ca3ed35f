using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineLoad interface
	/// </summary>
	[Guid("1ABA9193-7186-4CA8-A3DD-BE9E30D72F84")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineLoad
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LineLoad" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineLoad GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Load">See also <see cref = "LineLoad" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LineLoad Load);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
