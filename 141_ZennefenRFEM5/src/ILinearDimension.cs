using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILinearDimension interface
	/// </summary>
	[Guid("17C260EB-B421-42E0-86B6-FE245DD7F002")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILinearDimension
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LinearDimension" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LinearDimension GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Dimension">See also <see cref = "LinearDimension" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LinearDimension Dimension);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
