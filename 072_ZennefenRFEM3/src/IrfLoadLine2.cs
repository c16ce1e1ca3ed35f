/*
 * Gives line load access through RF_LOAD_LINE2 structs. This interface does not inherit
 * IrfLoadLine and carries its own GUID.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("5FB707E5-7BB7-42AA-85DD-68198161985E")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadLine2
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_LINE2 rfGetData();
		/// <summary>
		/// The [In] attribute limits marshalling to the inbound direction, so native changes to the
		/// struct need not be copied back to the caller's variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData([System.Runtime.InteropServices.In] ref RF_LOAD_LINE2 pLLine);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
