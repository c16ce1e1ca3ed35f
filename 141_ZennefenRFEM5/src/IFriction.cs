using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Friction in RFEM
  /// </summary>
  [ComImport, Guid("661C81B3-5020-407D-9807-8C046501B44C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFriction
  {
    /// <summary>
    /// Gets friction
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    Friction GetData();
    /// <summary>
    /// Sets friction
    /// </summary>
    /// <param name="Friction">Friction</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref Friction Friction);
  }
}
