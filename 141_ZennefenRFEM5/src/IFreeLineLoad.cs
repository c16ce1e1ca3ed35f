using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Free Line Load
  /// </summary>
  [ComImport, Guid("C70B644B-30BF-42DD-9697-954C2DDE124A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFreeLineLoad
  {
    /// <summary>
    /// Gets free load and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FreeLineLoad GetData();
    /// <summary>
    /// Sets free load to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref FreeLineLoad Load);
    /// <summary>
    /// Deletes line load
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
