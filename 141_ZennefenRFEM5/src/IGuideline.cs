using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Guideline in RFEM
  /// </summary>
  [ComImport, Guid("8AB5012E-07FF-4D51-8388-FF6A82F9B0AE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IGuideline
  {
    /// <summary>
    /// Gets guideline
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    Guideline GetData();
    /// <summary>
    /// Sets guideline
    /// </summary>
    /// <param name="Guideline">Guideline</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref Guideline Guideline);
    /// <summary>
    /// Deletes guideline
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
