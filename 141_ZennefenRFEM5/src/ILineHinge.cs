using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineHinge interface
	/// </summary>
	[Guid("684F739E-971D-430F-8E5B-AA6D2F5E7819")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineHinge
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LineHinge" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineHinge GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Hinge">See also <see cref = "LineHinge" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LineHinge Hinge);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
