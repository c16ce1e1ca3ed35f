using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Circular Load
  /// </summary>
  [ComImport, Guid("0E50B1DD-C32F-40FD-A370-7A04D096FBB8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFreeCircularLoad
  {
    /// <summary>
    /// Gets member free load and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FreeCircularLoad GetData();
    /// <summary>
    /// Sets member free load to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref FreeCircularLoad Load);
    /// <summary>
    /// Deletes circular load
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
