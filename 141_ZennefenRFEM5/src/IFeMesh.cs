using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Finite Element Mesh
  /// </summary>
  [ComImport, Guid("35EC0633-9444-4A77-A10D-C80DFE4068F4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFeMesh
  {
    /// <summary>
    /// Gets all nodes in finite element mesh
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshNode[] GetNodes();
    /// <summary>
    /// Gets all 1D finite elements in finite element mesh
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMesh1DElement[] Get1DElements();
    /// <summary>
    /// Gets all 2D finite elements in finite element mesh
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMesh2DElement[] Get2DElements();
    /// <summary>
    /// Gets all 3D finite elements in finite element mesh
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMesh3DElement[] Get3DElements();
    /// <summary>
    /// Gets finite element mesh nodes for given member number or member list
    /// </summary>
    /// <param name="No">Member number</param>
    /// <param name="At">Item type</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshNode[] GetMemberNodes([In] int No, [In] ItemAt At);
    /// <summary>
    /// Gets 1D finite elements for given member number or list
    /// </summary>
    /// <param name="No">Member number</param>
    /// <param name="At">Item type</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMesh1DElement[] GetMemberElements([In] int No, [In] ItemAt At);
    /// <summary>
    /// Gets a list of finite element mesh nodes for given surface number or list
    /// </summary>
    /// <param name="No">Surface number</param>
    /// <param name="At">Item type</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshNode[] GetSurfaceNodes([In] int No, [In] ItemAt At);
    /// <summary>
    /// Gets a list of 2D finite elements for given surface number or list
    /// </summary>
    /// <param name="No">Surface number</param>
    /// <param name="At">Item type</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMesh2DElement[] GetSurfaceElements([In] int No, [In] ItemAt At);
    /// <summary>
    /// Gets a list of finite element mesh nodes for given solid number or list
    /// </summary>
    /// <param name="No">Solid number</param>
    /// <param name="At">Item type</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshNode[] GetSolidNodes([In] int No, [In] ItemAt At);
    /// <summary>
    /// Gets a list of 3D finite elements for given solid number or list
    /// </summary>
    /// <param name="No">Solid number</param>
    /// <param name="At">Item type</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMesh3DElement[] GetSolidElements([In] int No, [In] ItemAt At);
    /// <summary>
    /// Gets finite element mesh node number for given location
    /// </summary>
    /// <param name="Location">Location</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int FindNodeNo([In] ref Point3D Location);
  }
}
