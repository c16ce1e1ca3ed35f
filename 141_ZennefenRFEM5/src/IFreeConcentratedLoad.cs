using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Free Concentrated Load
  /// </summary>
  [ComImport, Guid("7608046B-D05D-467E-94E4-DA172708110A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFreeConcentratedLoad
  {
    /// <summary>
    /// Gets member free load and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FreeConcentratedLoad GetData();
    /// <summary>
    /// Sets member free load to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref FreeConcentratedLoad Load);
    /// <summary>
    /// Deletes concentrated load
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
