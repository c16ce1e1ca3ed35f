/*
 * Declares two COM interfaces for a load group. IrfLoadGroup offers data get and set, rfDelete and
 * a results check, and IrfLoadGroup2 adds a design situation query. Each interface has its own
 * GUID, so a caller reaches the second one by casting the native object, and the runtime then
 * calls QueryInterface with that GUID.
 */
namespace Zennefen.RFEM3
{
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("BB193E2D-E09B-45DF-B906-1C00DC83448C")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadGroup
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_LOAD_GROUP rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfSetData(ref RF_LOAD_GROUP pLG);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void rfDelete();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool rfHasResults();
	}
	[System.Runtime.InteropServices.ComImport]
	[System.Runtime.InteropServices.Guid("7DE7254C-52B1-424D-B367-73052222F600")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IrfLoadGroup2 : IrfLoadGroup
	{
		/// <summary>
		/// COM interop does not place inherited members in a derived interface's vtable. The four
		/// base methods are therefore redeclared with new, in the same order, so they fill the
		/// slots ahead of rfGetDesignSituation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new RF_LOAD_GROUP rfGetData();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new void rfSetData(ref RF_LOAD_GROUP pLG);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new void rfDelete();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		new bool rfHasResults();
		/// <summary>
		/// This method takes the slot after the four redeclared ones, so it must stay last.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		RF_DESIGN_SITUATION_TYPE rfGetDesignSituation();
	}
}
