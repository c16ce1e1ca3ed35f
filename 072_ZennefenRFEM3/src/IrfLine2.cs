/*
 * Gives COM access to one line through RF_LINE2 data plus rfGetLocalCS; it does not derive from
 * IrfLine.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("D70B7B23-25E7-4AEF-8012-352996D0726B")]
public interface IrfLine2 {

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_LINE2 rfGetData();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetData([In] ref RF_LINE2 pLine);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfDelete();

  /// <summary>
  /// rParam goes by value as a double; the returned pointer is wrapped as IrfLocalCS, and null
  /// comes back when native code returns none.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  IrfLocalCS rfGetLocalCS([In] double rParam);

}

}
