using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Finite Element Mesh Refinement
  /// </summary>
  [ComImport, Guid("A8327BC9-9F21-4239-87D5-62906310A868"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFeMeshRefinement
  {
    /// <summary>
    /// Gets mesh refinement data
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshRefinement GetData();
    /// <summary>
    /// Sets mesh refinement data
    /// </summary>
    /// <param name="Refinement">Refinement</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetData([In] ref FeMeshRefinement Refinement);
    /// <summary>
    /// Deletes mesh refinement
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Delete();
  }
}
