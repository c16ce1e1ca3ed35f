using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Rectangular Load
  /// </summary>
  [ComImport, Guid("3003F021-76E8-46D8-9596-B4F6AC7A2C5B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFreeRectangularLoad
  {
    /// <summary>
    /// Gets member free load and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FreeRectangularLoad GetData();
    /// <summary>
    /// Sets member free load to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref FreeRectangularLoad Load);
    /// <summary>
    /// Deletes rectangular load
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
