/*
 * Gives COM access to one guideline object: read or replace its RF_GUIDELINE data, or delete it.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("18356473-b29b-4a57-99fd-439a533fa6d7")]
public interface IrfGuideline {

  /// <summary>
  /// The struct is returned by value through a hidden retval pointer, so editing the returned copy
  /// changes nothing on the native side by itself.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  RF_GUIDELINE rfGetData();

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfSetData([In] ref RF_GUIDELINE pGuideline);

  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  void rfDelete();

}

}
