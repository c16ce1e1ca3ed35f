using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Imperfection in RFEM
  /// </summary>
  [ComImport, Guid("280EE108-F6A8-4CB2-9A03-22345328B280"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IImperfection
  {
    /// <summary>
    /// Gets imperfection and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    Imperfection GetData();
    /// <summary>
    /// Sets imperfection to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref Imperfection Load);
    /// <summary>
    /// Deletes imperfection
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
