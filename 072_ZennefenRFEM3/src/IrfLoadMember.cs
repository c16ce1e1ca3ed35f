/*
 * Binds the native member load object to managed code, moving its data as RF_LOAD_MEMBER structs
 * and offering an rfDelete call.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("C7432F5B-83DD-467A-B5CE-A732F8119284")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadMember
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_MEMBER rfGetData();
		/// <summary>
		/// Because the struct is passed by reference, the caller must hold it in a variable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_MEMBER pLMember);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
