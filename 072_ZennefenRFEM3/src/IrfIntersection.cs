/*
 * Gives COM access to one intersection object: read or replace its RF_INTERSECTION data, or delete
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("0914BFE2-118A-4DA0-B8E8-DD5EA5214328")]
public interface IrfIntersection {

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_INTERSECTION rfGetData();

  /// <summary>
  /// [In] ref passes a pointer to the caller's struct without copying any native changes back into
  /// it.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetData([In] ref RF_INTERSECTION pIntersection);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfDelete();

}

}
