/*
 * Declares the COM interface through which managed code reads, writes and calls rfDelete on a free
 * concentrated load. Each call goes straight to the native object.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("F4CF579C-65BA-4541-A3C3-ECF1B8175EAA")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadFreeConcentrated
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_FREE_CONCENTRATED rfGetData();
		/// <summary>
		/// The struct travels by reference into the native call, so the caller must pass a variable
		/// rather than a temporary value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_FREE_CONCENTRATED pLFree);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
