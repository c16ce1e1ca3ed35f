using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// IIntersectionOfSurfaces interface
	/// </summary>
	[Guid("D217A4FD-EC39-4FBA-8835-6C12CE62D1D5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IIntersectionOfSurfaces
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "IntersectionOfSurfaces" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        IntersectionOfSurfaces GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Intersection">See also <see cref = "IntersectionOfSurfaces" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref IntersectionOfSurfaces Intersection);

        /// <summary>
        /// Deletes model/load/result object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
	}
}
