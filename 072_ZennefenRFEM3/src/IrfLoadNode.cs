/*
 * Declares the COM interface for a nodal load, which gets its RF_LOAD_NODE data, sets it from a
 * struct, or calls rfDelete.
 */
namespace Zennefen.RFEM3
{
	/// <summary>
	/// ComImport marks this as a native interface, to which objects obtained from the COM side are
	/// cast.
	/// </summary>
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("B097EE45-9125-48E7-B08C-D9C46A2AE92D")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadNode
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_NODE rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_NODE pLNode);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
