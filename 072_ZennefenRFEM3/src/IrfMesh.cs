/*
 * Declares the COM interface that reads finite element mesh data. It returns all mesh nodes and
 * all 1D, 2D and 3D elements, or the nodes and elements of one member, surface or solid chosen by
 * number and ITEM_AT. It can also look up an FE node number from a location.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
[ComImport, Guid("F8222963-4EBA-40C0-9E84-C6F31FAC5B10"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IrfMesh
{

/// <summary>
/// Array returns have no MarshalAs, so they use default COM array marshaling. The server decides
/// the length, unlike the caller-sized LPArray parameters on other interfaces.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_NODE[] rfGetMeshNodes();

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_1D_ELEMENT[] rfGetMesh1DElements();

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_2D_ELEMENT[] rfGetMesh2DElements();

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_3D_ELEMENT[] rfGetMesh3DElements();

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_NODE[] rfGetMemberNodes([In] int iNo, [In] ITEM_AT at);

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_1D_ELEMENT[] rfGetMemberElements([In] int iNo, [In] ITEM_AT at);

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_NODE[] rfGetSurfaceNodes([In] int iNo, [In] ITEM_AT at);

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_2D_ELEMENT[] rfGetSurfaceElements([In] int iNo, [In] ITEM_AT at);

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_NODE[] rfGetSolidNodes([In] int iNo, [In] ITEM_AT at);

[MethodImpl(MethodImplOptions.InternalCall)]
RF_MESH_3D_ELEMENT[] rfGetSolidElements([In] int iNo, [In] ITEM_AT at);

/// <summary>
/// The location is passed by reference but marked In, so it is not copied back. The node number is
/// the return value.
/// </summary>
[MethodImpl(MethodImplOptions.InternalCall)]
int rfFindFENodeNo([In] ref IPOINT pLocation);
}

}
