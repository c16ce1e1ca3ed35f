/*
 * Extends IrfLine2 with rfGetPointOnLine, which returns an IPOINT_3D for a double parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
/// <summary>
/// The CLR builds a COM interface's vtable only from its own declared members. So the four IrfLine2
/// members are redeclared first, in the same order, to keep rfGetPointOnLine in the slot after
/// them.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("08ECFFFB-B846-4BAE-ADE9-22F5B22CF18B")]
public interface IrfLine3 : IrfLine2 {

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_LINE2 rfGetData();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetData([In] ref RF_LINE2 pLine);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfDelete();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  IrfLocalCS rfGetLocalCS([In] double rParam);

  /// <summary>
  /// IPOINT_3D comes back by value through the hidden retval pointer.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  IPOINT_3D rfGetPointOnLine([In] double rParam);

}

}
