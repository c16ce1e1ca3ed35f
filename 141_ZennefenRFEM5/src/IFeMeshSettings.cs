using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// FE Mesh Settings
  /// </summary>
  [ComImport, Guid("AF1F7E77-DCE8-48D5-85B0-604048C89636"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IFeMeshSettings
  {
    /// <summary>
    /// Gets general FE mesh settings
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshGeneralSettings GetGeneral();
    /// <summary>
    /// Sets general FE mesh settings
    /// </summary>
    /// <param name="Settings">Settings</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetGeneral([In] ref FeMeshGeneralSettings Settings);
    /// <summary>
    /// Gets FE mesh settings for members
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshMembersSettings GetMembers();
    /// <summary>
    /// Sets FE mesh settings for members
    /// </summary>
    /// <param name="Settings">Settings</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetMembers([In] ref FeMeshMembersSettings Settings);
    /// <summary>
    /// Gets FE mesh settings for surfaces
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshSurfacesSettings GetSurfaces();
    /// <summary>
    /// Sets FE mesh settings for surfaces
    /// </summary>
    /// <param name="Settings">Settings</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetSurfaces([In] ref FeMeshSurfacesSettings Settings);
    /// <summary>
    /// Gets FE mesh settings for solids
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    FeMeshSolidsSettings GetSolids();
    /// <summary>
    /// Sets FE mesh settings for solids
    /// </summary>
    /// <param name="Settings">Settings</param>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetSolids([In] ref FeMeshSolidsSettings Settings);
  }
}
