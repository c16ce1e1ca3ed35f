/*
 * Passes a command string to a native COM object and returns the string it answers with.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3 {
[System.Runtime.InteropServices.ComImportAttribute]
[System.Runtime.InteropServices.InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("AC4AEC5E-95DB-4DAF-9CC1-CD357E841DFC")]
public interface IrfInternalCommand {

  /// <summary>
  /// Both strings cross as BSTR, allocated and freed by the marshaller.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
  [return: MarshalAs(UnmanagedType.BStr)]
  string rfExecute([In, MarshalAs(UnmanagedType.BStr)] string strCommand);

}

}
