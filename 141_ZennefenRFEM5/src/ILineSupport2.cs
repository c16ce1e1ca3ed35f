using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// ILineSupport2 interface
	/// </summary>
	[Guid("7B78E605-8850-4A66-A37D-C6E90887FEC2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ILineSupport2
	{
        /// <summary>
        /// Gets data.
        /// </summary>
        /// <returns>See also <see cref = "LineSupport2" /> type</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        LineSupport2 GetData();

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="Support">See also <see cref = "LineSupport2" /> type</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetData([In] ref LineSupport2 Support);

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
