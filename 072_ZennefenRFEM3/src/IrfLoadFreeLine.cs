/*
 * Exposes a free line load object as three calls: fetch its data as an RF_LOAD_FREE_LINE struct,
 * store a filled struct back, or call rfDelete.
 */
namespace Zennefen.RFEM3
{
	/// <summary>
	/// QueryInterface matches on this GUID, so a cast from the native object fails if the GUID
	/// changes.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("0D9941CA-1401-4E8C-98AE-6141F2B20F5B")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadFreeLine
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_FREE_LINE rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_FREE_LINE pLFree);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
