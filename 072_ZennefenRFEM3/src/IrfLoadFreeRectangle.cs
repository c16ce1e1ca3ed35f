/*
 * Gives managed code access to a free rectangle load object in the native model, with data moving
 * as RF_LOAD_FREE_RECTANGLE structs in both directions.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("09F991B2-21FE-40C4-8D1E-019677A6E5C5")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadFreeRectangle
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_FREE_RECTANGLE rfGetData();
		/// <summary>
		/// Declared without PreserveSig, so a failing HRESULT from the native call is raised here
		/// as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_FREE_RECTANGLE pLFree);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
