using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Zennefen.RFEM5
{
	/// <summary>
	/// IInternalCommand interface
	/// </summary>
	[Guid("FDA16E26-8E47-4DBD-B832-B11B6EA8171D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
	public interface IInternalCommand
	{
        /// <summary>
        /// Executes internal command.
        /// </summary>
        /// <param name="Command">Command</param>
        /// <returns>XML answer of request</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Execute([In, MarshalAs(UnmanagedType.BStr)] string Command);
	}
}
