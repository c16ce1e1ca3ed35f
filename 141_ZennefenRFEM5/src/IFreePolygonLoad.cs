using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Free Polygon Load
  /// </summary>
  [ComImport, Guid("99178697-E9A2-49B0-A5FB-C5D45D29BAF4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFreePolygonLoad
  {
    /// <summary>
    /// Gets free load and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FreePolygonLoad GetData();
    /// <summary>
    /// Sets free load to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref FreePolygonLoad Load);
    /// <summary>
    /// Deletes free polygon load
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
