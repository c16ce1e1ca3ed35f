/*
 * Gives COM access to one line object: read or replace its RF_LINE data, or delete it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("90D9B0EE-6E3D-4CC7-B875-815F0DDDA926")]
public interface IrfLine {

  /// <summary>
  /// Each call returns a new copy of the struct by value, taken from the hidden retval pointer of
  /// the native method.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_LINE rfGetData();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetData([In] ref RF_LINE pLine);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfDelete();

}

}
