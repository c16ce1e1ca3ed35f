using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Gas of Solid Model in RFEM
  /// </summary>
  [ComImport, Guid("099EE912-90DA-4460-84F1-9489990AC52F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IGasSolid : ISolid
  {
    /// <summary>
    /// Gets physical properties of solid model in RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    Solid GetData();
    /// <summary>
    /// Sets physical properties of solid model in RFEM
    /// </summary>
    /// <param name="Solid">Solid</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref Solid Solid);
    /// <summary>
    /// Deletes solid model in RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
    /// <summary>
    /// Gets optional axes of solid model in RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    SolidAxes GetAxes();
    /// <summary>
    /// Sets optional axes of solid model in RFEM
    /// </summary>
    /// <param name="Axes">Axes.</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetAxes([In] ref SolidAxes Axes);

    /// <summary>
    /// Gets extra data of gas solid model in RFEM
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    GasSolid GetExtraData();
    /// <summary>
    /// Sets extra data of gas solid model in RFEM
    /// </summary>
    /// <param name="Solid">Solid</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetExtraData([In] ref GasSolid Solid);

  }
}
