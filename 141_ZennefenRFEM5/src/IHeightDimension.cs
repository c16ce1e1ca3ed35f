using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Height dimension in RFEM
  /// </summary>
  [ComImport, Guid("2ED6740A-ED3C-411E-91F5-68F31400C717"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IHeightDimension
  {
    /// <summary>
    /// Gets height dimension
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    HeightDimension GetData();
    /// <summary>
    /// Sets height dimension
    /// </summary>
    /// <param name="Dimension">Dimension</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref HeightDimension Dimension);
    /// <summary>
    /// Deletes height dimension
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
