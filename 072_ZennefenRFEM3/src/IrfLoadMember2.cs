/*
 * Gives member load access through RF_LOAD_MEMBER2 structs. It is declared as a separate interface
 * with its own GUID, not as an extension of IrfLoadMember.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("D2449389-0828-4567-92EA-925B6AC5ED00")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadMember2
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_MEMBER2 rfGetData();
		/// <summary>
		/// Because of [In], the struct is sent to the native side without its changes being
		/// marshalled back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData([System.Runtime.InteropServices.In] ref RF_LOAD_MEMBER2 pLMember);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
