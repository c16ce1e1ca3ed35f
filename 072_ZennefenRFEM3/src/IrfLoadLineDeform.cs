/*
 * Declares the COM interface for a line deformation load, which reads and writes
 * RF_LOAD_LINE_DEFORM data and offers rfDelete.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("CC98786B-26A6-4BF9-B232-83DF7E3F23C5")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadLineDeform
	{
		/// <summary>
		/// The data is returned by value through the COM return slot, and failures arrive as
		/// exceptions rather than as HRESULTs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_LINE_DEFORM rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_LINE_DEFORM pLDeform);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
