/*
 * Declares the COM interface of a node deformation load, with RF_LOAD_NODE_DEFORM structs for
 * reading and writing and an rfDelete call. It has no other methods.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("D1FB6A3B-0D88-43FE-B538-959F33E1A19D")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadNodeDeform
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_NODE_DEFORM rfGetData();
		/// <summary>
		/// Any HRESULT failure from the native setter is thrown here as an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_NODE_DEFORM pLDeform);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
