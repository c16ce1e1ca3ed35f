using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// IImposedNodalDeformation interface
	/// </summary>
	[Guid("8E2B1FC2-4BA4-47B7-A801-FE07109D5272")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IImposedNodalDeformation
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "ImposedNodalDeformation" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ImposedNodalDeformation GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Load">See also <see cref = "ImposedNodalDeformation" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref ImposedNodalDeformation Load);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
