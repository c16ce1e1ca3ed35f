/*
 * Declares the COM interface for an imperfection load object. Its data is read as an
 * RF_LOAD_IMPERFECTION struct and written back through rfSetData, and rfDelete is available.
 */
namespace Zennefen.RFEM3
{
	/// <summary>
	/// Binds to the native interface by GUID and by IUnknown vtable layout.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("60D97B20-FF30-487C-ABBC-3CECC045121D")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadImperfection
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_IMPERFECTION rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_IMPERFECTION pLImperfection);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
