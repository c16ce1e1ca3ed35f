/*
 * COM binding for a free polygon load, letting callers copy its data out as a struct, write a
 * struct back with rfSetData, or call rfDelete.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("64E8C692-797A-46C5-8262-CD4DB02D9ECE")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadFreePolygon
	{
		/// <summary>
		/// Vtable slots follow declaration order after the three IUnknown methods, so reordering
		/// these methods breaks the calls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_FREE_POLYGON rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_FREE_POLYGON pLFree);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
	}
}
