using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Line Displacement Load
  /// </summary>
  [ComImport, Guid("6265BB88-0968-40A0-A371-55D5EFA66839"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IImposedLineDisplacement
  {
    /// <summary>
    /// Gets member free load and related data from RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    ImposedLineDisplacement GetData();
    /// <summary>
    /// Sets member free load to RFEM
    /// </summary>
    /// <param name="Load">Load</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref ImposedLineDisplacement Load);
    /// <summary>
    /// Deletes line displacement
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
