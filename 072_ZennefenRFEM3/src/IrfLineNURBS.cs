/*
 * Extends IrfLine2 with a second data view, RF_LINE_NURBS, which is read and written by its own
 * pair of calls alongside the RF_LINE2 ones.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
/// <summary>
/// The four IrfLine2 members are redeclared in their base order because the CLR lays out the vtable
/// from this interface's own members only; the NURBS pair must stay after them.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("E5D5EE74-F11E-4C3E-BEA8-69C1198AE7FF")]
public interface IrfLineNURBS : IrfLine2 {

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_LINE2 rfGetData();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetData([In] ref RF_LINE2 pLine);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfDelete();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.Interface)]
  IrfLocalCS rfGetLocalCS([In] double rParam);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_LINE_NURBS rfGetDataNURBS();

  /// <summary>
  /// [In] ref passes the struct to native code without copying changes back.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetDataNURBS([In] ref RF_LINE_NURBS pLine);

}

}
