/*
 * Declares the managed view of a COM interface through which a caller reads and writes a
 * structural model: nodes, lines, materials, surfaces, supports, releases, members, solids,
 * tendons and related objects. It also covers selection, geometric manipulation, deletion,
 * connection and ID operations. Each object family is reached through up to five calls: a count,
 * an item getter and an item setter that hand back an interface pointer for the item, and bulk
 * array getter and setter that exchange plain structs. Nothing is implemented in C#; the runtime
 * builds a proxy that forwards each call to the native object, so the declaration itself is the
 * binary contract.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// ComImport with InterfaceIsIUnknown makes the runtime call these methods by vtable slot in
    /// declaration order, so inserting, removing or reordering a member shifts every later slot and
    /// sends calls to the wrong native method. The Guid is the interface ID passed to
    /// QueryInterface when a COM object is cast to this type; if the object does not answer it, the
    /// cast throws InvalidCastException. No method has PreserveSig, so each native method is
    /// treated as returning an HRESULT: a failure code is thrown as an exception, and the declared
    /// return value comes from the trailing out parameter.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DBC1C558-B082-416D-A75B-08102999B320")]
    public interface IrfStructuralData4 : IrfStructuralData3
    {
        #region Modification and Deletion Control
        void rfPrepareModification();
        void rfFinishModification();
        void rfDeleteStructuralData();
        #endregion Modification and Deletion Control
        #region Structural Objects
        /// <summary>
        /// The count is a separate call from rfGetNodeArr, and nothing in these declarations ties
        /// its result to the size passed there. A caller that allocates RF_NODE[n] from this count
        /// and passes n as iSize keeps the two in step. For example, a count of 25 gives a
        /// 25-element array and iSize 25.
        /// </summary>
        int rfGetNodeCount();
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper that holds a COM
        /// reference until it is released, for example with Marshal.ReleaseComObject, or collected.
        /// The item is picked by iNo together with the ITEM_AT value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfNode rfGetNode([In] int iNo, [In] ITEM_AT at);
        /// <summary>
        /// [In] on this ref parameter limits marshaling to the inbound direction. rfSetLine and
        /// most other single-item setters use a plain ref, which the marshaler treats as both in
        /// and out. In both cases the struct travels as a pointer to one element.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfNode rfSetNode([In] ref RF_NODE pNode);
        /// <summary>
        /// The array is passed as a pointer to its first element, and the caller allocates it
        /// before the call. iSize is a separate argument with no SizeParamIndex, so the marshaler
        /// works from the managed array's own length while the native side gets only iSize. iSize
        /// must therefore not exceed pArray.Length.
        /// </summary>
        int rfGetNodeArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_NODE[] pArray);
        /// <summary>
        /// This mirrors the array getter: the same pointer passing and the same reliance on iSize.
        /// Because the array is marked only [In], the marshaler is not asked to copy the buffer
        /// back into pArray after the call.
        /// </summary>
        void rfSetNodeArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_NODE[] pArray);
        int rfGetLineCount();
        /// <summary>
        /// iNo and at carry no [In] here, unlike rfGetNode. For by-value parameters inbound is the
        /// default direction, so the marshaling is the same.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfLine rfGetLine(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLine rfSetLine(ref RF_LINE pLine);
        int rfGetLineArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE[] pArray);
        void rfSetLineArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE[] pArray);
        int rfGetMaterialCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMaterial rfGetMaterial(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMaterial rfSetMaterial(ref RF_MATERIAL pMaterial);
        int rfGetMaterialArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MATERIAL[] pArray);
        void rfSetMaterialArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MATERIAL[] pArray);
        int rfGetSurfaceCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface rfGetSurface(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface rfSetSurface(ref RF_SURFACE pSurface);
        int rfGetSurfaceArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE[] pArray);
        void rfSetSurfaceArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE[] pArray);
        /// <summary>
        /// The quad and plane families reuse RF_SURFACE and IrfSurface. One struct layout therefore
        /// serves three collections, each with its own count, item and array calls.
        /// </summary>
        int rfGetSurfaceQuadCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface rfGetSurfaceQuad(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface rfSetSurfaceQuad(ref RF_SURFACE pSurface);
        int rfGetSurfaceQuadArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE[] pArray);
        void rfSetSurfaceQuadArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE[] pArray);
        int rfGetSurfacePlaneCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface rfGetSurfacePlane(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface rfSetSurfacePlane(ref RF_SURFACE pSurface);
        int rfGetSurfacePlaneArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE[] pArray);
        void rfSetSurfacePlaneArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE[] pArray);
        int rfGetSurfacePipeCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfacePipe rfGetSurfacePipe(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfacePipe rfSetSurfacePipe(ref RF_SURFACE_PIPE pSurface);
        int rfGetSurfacePipeArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_PIPE[] pArray);
        void rfSetSurfacePipeArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_PIPE[] pArray);
        int rfGetSurfaceRotatedCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceRotated rfGetSurfaceRotated(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceRotated rfSetSurfaceRotated(ref RF_SURFACE_ROTATED pSurface);
        int rfGetSurfaceRotatedArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_ROTATED[] pArray);
        void rfSetSurfaceRotatedArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_ROTATED[] pArray);
        int rfGetSurfaceBSplineCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceBSpline rfGetSurfaceBSpline(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceBSpline rfSetSurfaceBSpline(ref RF_SURFACE_BSPLINE pSurface);
        int rfGetSurfaceBSplineArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_BSPLINE[] pArray);
        void rfSetSurfaceBSplineArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_BSPLINE[] pArray);
        int rfGetSurfaceTrajectoryCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceTrajectory rfGetSurfaceTrajectory(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceTrajectory rfSetSurfaceTrajectory(ref RF_SURFACE_TRAJECTORY pSurface);
        int rfGetSurfaceTrajectoryArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_TRAJECTORY[] pArray);
        void rfSetSurfaceTrajectoryArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_TRAJECTORY[] pArray);
        int rfGetOpeningCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfOpening rfGetOpening(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfOpening rfSetOpening(ref RF_OPENING pOpening);
        int rfGetOpeningArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_OPENING[] pArray);
        void rfSetOpeningArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_OPENING[] pArray);
        /// <summary>
        /// Surface grids and surface axes are exchanged only in bulk. No count or item accessor is
        /// declared for them, so iSize cannot come from a dedicated count method on this interface.
        /// </summary>
        int rfGetSurfaceGridArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_GRID[] pArray);
        void rfSetSurfaceGridArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_GRID[] pArray);
        int rfGetSurfaceAxesArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_AXES[] pArray);
        void rfSetSurfaceAxesArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_AXES[] pArray);
        /// <summary>
        /// Variable thickness has a count, an item getter and an array getter but no setter on this
        /// interface, so it is read-only through it.
        /// </summary>
        int rfGetThickVarCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfThickVariable rfGetThickVar(int iNo, ITEM_AT at);
        int rfGetThickVarArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_THICK_VARIABLE[] pArray);
        /// <summary>
        /// Orthotropic thickness follows the same read-only pattern as variable thickness: count,
        /// item getter and array getter, with no setter declared.
        /// </summary>
        int rfGetThickOrthoCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfThickOrtho rfGetThickOrtho(int iNo, ITEM_AT at);
        int rfGetThickOrthoArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_THICK_ORTHO[] pArray);
        /// <summary>
        /// From node supports on, each family again has the full five calls. The single-item
        /// setters take a plain ref, so the struct is marshaled in both directions.
        /// </summary>
        int rfGetNodeSupportCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfNodeSupport rfGetNodeSupport(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfNodeSupport rfSetNodeSupport(ref RF_NODE_SUPPORT pSupport);
        int rfGetNodeSupportArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_NODE_SUPPORT[] pArray);
        void rfSetNodeSupportArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_NODE_SUPPORT[] pArray);
        int rfGetLineSupportCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineSupport rfGetLineSupport(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineSupport rfSetLineSupport(ref RF_LINE_SUPPORT pSupport);
        int rfGetLineSupportArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE_SUPPORT[] pArray);
        void rfSetLineSupportArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE_SUPPORT[] pArray);
        int rfGetSurfaceFoundCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceFound rfGetSurfaceFound(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceFound rfSetSurfaceFound(ref RF_SURFACE_FOUND pFound);
        int rfGetSurfaceFoundArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_FOUND[] pArray);
        void rfSetSurfaceFoundArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_FOUND[] pArray);
        int rfGetMemberFoundCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberFound rfGetMemberFound(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberFound rfSetMemberFound(ref RF_MEMBER_FOUND pFound);
        int rfGetMemberFoundArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_FOUND[] pArray);
        void rfSetMemberFoundArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_FOUND[] pArray);
        int rfGetMemberReleaseCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberRelease rfGetMemberRelease(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberRelease rfSetMemberRelease(ref RF_MEMBER_RELEASE pRelease);
        int rfGetMemberReleaseArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_RELEASE[] pArray);
        void rfSetMemberReleaseArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_RELEASE[] pArray);
        int rfGetLineReleaseCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineRelease rfGetLineRelease(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineRelease rfSetLineRelease(ref RF_LINE_RELEASE pRelease);
        int rfGetLineReleaseArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE_RELEASE[] pArray);
        void rfSetLineReleaseArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE_RELEASE[] pArray);
        int rfGetCrossSectionCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfCrossSection rfGetCrossSection(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfCrossSection rfSetCrossSection(ref RF_CROSS_SECTION pCrSc);
        int rfGetCrossSectionArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_CROSS_SECTION[] pArray);
        void rfSetCrossSectionArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_CROSS_SECTION[] pArray);
        int rfGetIntersectionCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfIntersection rfGetIntersection(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfIntersection rfSetIntersection(ref RF_INTERSECTION pIntersection);
        int rfGetIntersectionArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_INTERSECTION[] pArray);
        void rfSetIntersectionArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_INTERSECTION[] pArray);
        int rfGetEccentricityCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfEccentricity rfGetEccentricity(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfEccentricity rfSetEccentricity(ref RF_ECCENTRICITY pEccentricity);
        int rfGetEccentricityArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_ECCENTRICITY[] pArray);
        void rfSetEccentricityArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_ECCENTRICITY[] pArray);
        int rfGetRibCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfRib rfGetRib(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfRib rfSetRib(ref RF_RIB pRib);
        int rfGetRibArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_RIB[] pArray);
        void rfSetRibArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_RIB[] pArray);
        int rfGetMemberNLCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberNL rfGetMemberNL(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberNL rfSetMemberNL(ref RF_MEMBER_NL pNL);
        int rfGetMemberNLArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_NL[] pArray);
        void rfSetMemberNLArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_NL[] pArray);
        int rfGetMemberDivCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberDivision rfGetMemberDiv(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMemberDivision rfSetMemberDiv(ref RF_MEMBER_DIVISION pDivision);
        int rfGetMemberDivArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_DIVISION[] pArray);
        void rfSetMemberDivArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER_DIVISION[] pArray);
        int rfGetMemberCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMember rfGetMember(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMember rfSetMember(ref RF_MEMBER pMember);
        int rfGetMemberArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER[] pArray);
        void rfSetMemberArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MEMBER[] pArray);
        int rfGetRefinementCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfRefinement rfGetRefinement(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfRefinement rfSetRefinement(ref RF_REFINEMENT pRefinement);
        int rfGetRefinementArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_REFINEMENT[] pArray);
        void rfSetRefinementArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_REFINEMENT[] pArray);
        int rfGetMembersSetCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfMembersSet rfGetMembersSet(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMembersSet rfSetMembersSet(ref RF_MEMBERS_SET pSet);
        int rfGetMembersSetArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MEMBERS_SET[] pArray);
        void rfSetMembersSetArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MEMBERS_SET[] pArray);
        int rfGetSolidCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSolid rfGetSolid(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSolid rfSetSolid(ref RF_SOLID pSolid);
        int rfGetSolidArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SOLID[] pArray);
        void rfSetSolidArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SOLID[] pArray);
        int rfGetSolidContactCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSolidContact rfGetSolidContact(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSolidContact rfSetSolidContact(ref RF_SOLID_CONTACT pSolid);
        int rfGetSolidContactArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SOLID_CONTACT[] pArray);
        void rfSetSolidContactArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SOLID_CONTACT[] pArray);
        int rfGetSolidGasCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSolidGas rfGetSolidGas(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSolidGas rfSetSolidGas(ref RF_SOLID_GAS pSolid);
        int rfGetSolidGasArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SOLID_GAS[] pArray);
        void rfSetSolidGasArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SOLID_GAS[] pArray);
        /// <summary>
        /// This call takes and returns nothing. Any failure HRESULT from this check reaches the
        /// caller as a thrown exception, so code that wants to carry on past it needs a try/catch.
        /// </summary>
        void rfCheckStructuralData();
        /// <summary>
        /// The value is marshaled as the enum's underlying integer and can be changed with
        /// rfSetStructureType on the next line.
        /// </summary>
        RF_STRUCTURE_TYPE rfGetStructureType();
        void rfSetStructureType([In] RF_STRUCTURE_TYPE structureType);
        #endregion Structural Objects
        #region Databases Access
        /// <summary>
        /// Each database accessor returns its own interface pointer. Every call yields a runtime
        /// callable wrapper on which the caller holds a COM reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfDatabaseMat rfGetDatabaseMat();
        [return: MarshalAs(UnmanagedType.Interface)] IrfDatabaseCrSc rfGetDatabaseCrSc();
        #endregion Databases Access
        #region Selection and Manipulation Operation
        /// <summary>
        /// In a COM interface method a bool marshals by default as VARIANT_BOOL, so true crosses as
        /// -1 and false as 0. The same holds for rfFinishModificationEx and rfIgnoreErrors.
        /// </summary>
        void rfEnableSelections([In] bool bEnable);
        /// <summary>
        /// list is marshaled as a BSTR that the marshaler allocates for the call and frees
        /// afterwards; its text format is not defined by this declaration. RF_STRUCTURE_OBJECTS is
        /// the same enum taken by rfGetLastObjectNo, rfDeleteObjects and rfSetObjectID.
        /// </summary>
        void rfSelectObjects([In] RF_STRUCTURE_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)] string list);
        /// <summary>
        /// This move and the six transformation calls after it each take a single struct by [In]
        /// ref. The argument travels as a pointer, but the marshaler is not asked to copy anything
        /// back into the caller's struct.
        /// </summary>
        void rfMoveSelectedObjects([In] ref IPOINT pPointVector);
        void rfCopySelectedObjects([In] ref RF_MANIPULATION_COPY pCopy);
        void rfRotateSelectedObjects([In] ref RF_MANIPULATION_ROTATE pRotate);
        void rfMirrorSelectedObjects([In] ref RF_MANIPULATION_MIRROR pMirror);
        void rfProjectSelectedObjects([In] ref RF_MANIPULATION_PROJECT pProject);
        void rfStretchSelectedObjects([In] ref RF_MANIPULATION_STRETCH pStretch);
        void rfShearSelectedObjects([In] ref RF_MANIPULATION_SHEAR pShear);
        /// <summary>
        /// Member numbers are passed as one BSTR, the same form rfSelectObjects uses.
        /// rfConnectLines further down has the same shape for lines.
        /// </summary>
        void rfConnectMembers([In, MarshalAs(UnmanagedType.BStr)] string strMemberList);
        /// <summary>
        /// The result is a plain int keyed by the object family. Because it uses the same
        /// RF_STRUCTURE_OBJECTS enum as the select, delete and ID calls, one enum value can drive
        /// all four.
        /// </summary>
        int rfGetLastObjectNo([In] RF_STRUCTURE_OBJECTS type);
        /// <summary>
        /// The default of true is a C# optional parameter. The compiler fills it in at each call
        /// site compiled against this interface, not the COM side, so omitting the argument sends
        /// true (-1 as VARIANT_BOOL).
        /// </summary>
        void rfFinishModificationEx([In] bool bCheckDuplicity = true);
        void rfIgnoreErrors([In] bool bIgnore);
        #endregion Selection and Manipulation Operation
        #region Extended Objects
        /// <summary>
        /// This region adds second versions of the material, line, surface, node support and
        /// cross-section families, each with its own struct and interface. No count method is
        /// declared for these 2-suffixed families, so the only material count on this interface is
        /// rfGetMaterialCount.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfMaterial2 rfGetMaterial2([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfMaterial2 rfSetMaterial2([In] ref RF_MATERIAL2 pMaterial);
        int rfGetMaterial2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_MATERIAL2[] pArray);
        void rfSetMaterial2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_MATERIAL2[] pArray);
        /// <summary>
        /// As with materials, the line2 family has item and array calls but no count of its own.
        /// rfGetLineCount is the only line count declared.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfLine2 rfGetLine2([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLine2 rfSetLine2([In] ref RF_LINE2 pLine);
        int rfGetLine2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE2[] pArray);
        void rfSetLine2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE2[] pArray);
        /// <summary>
        /// The line trajectory, line-on-surface, NURBS line and parabola families each get the full
        /// five-call set, unlike the 2-suffixed families around them.
        /// </summary>
        int rfGetLineTrajectoryCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineTrajectory rfGetLineTrajectory([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineTrajectory rfSetLineTrajectory(ref RF_LINE_TRAJECTORY pLine);
        int rfGetLineTrajectoryArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE_TRAJECTORY[] pArray);
        void rfSetLineTrajectoryArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE_TRAJECTORY[] pArray);
        int rfGetLineOnSurfaceCount();
        /// <summary>
        /// at has no [In] here, unlike most neighbouring getters. As a by-value parameter it is
        /// marshaled inbound either way.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineOnSurface rfGetLineOnSurface([In] int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineOnSurface rfSetLineOnSurface([In] ref RF_LINE_ONSURFACE pLine);
        int rfGetLineOnSurfaceArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE_ONSURFACE[] pArray);
        void rfSetLineOnSurfaceArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE_ONSURFACE[] pArray);
        int rfGetLineNURBSCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineNURBS rfGetLineNURBS([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineNURBS rfSetLineNURBS([In] ref RF_LINE_NURBS pLine);
        int rfGetLineNURBSArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE_NURBS[] pArray);
        void rfSetLineNURBSArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE_NURBS[] pArray);
        int rfGetLineParabolaCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineParabola rfGetLineParabola([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfLineParabola rfSetLineParabola([In] ref RF_LINE_PARABOLA pLine);
        int rfGetLineParabolaArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_LINE_PARABOLA[] pArray);
        void rfSetLineParabolaArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_LINE_PARABOLA[] pArray);
        /// <summary>
        /// RF_SURFACE2 is used only by this accessor set. The quad and plane families above still
        /// exchange RF_SURFACE.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface2 rfGetSurface2([In] int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurface2 rfSetSurface2([In] ref RF_SURFACE2 pSurface);
        int rfGetSurface2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE2[] pArray);
        void rfSetSurface2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE2[] pArray);
        int rfGetSurfaceNURBSCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceNURBS rfGetSurfaceNURBS([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfSurfaceNURBS rfSetSurfaceNURBS([In] ref RF_SURFACE_NURBS pSurface);
        int rfGetSurfaceNURBSArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_NURBS[] pArray);
        void rfSetSurfaceNURBSArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_NURBS[] pArray);
        /// <summary>
        /// Like surface grids and axes, axes input is exchanged only as arrays, with no count or
        /// item accessor declared.
        /// </summary>
        int rfGetSurfaceAxesInputArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_AXES_INPUT[] pArray);
        void rfSetSurfaceAxesInputArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_SURFACE_AXES_INPUT[] pArray);
        /// <summary>
        /// Node support2 pairs with the earlier node-support calls the way material2 pairs with
        /// material: new struct and interface, no separate count.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfNodeSupport2 rfGetNodeSupport2([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfNodeSupport2 rfSetNodeSupport2([In] ref RF_NODE_SUPPORT2 pSupport);
        int rfGetNodeSupport2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_NODE_SUPPORT2[] pArray);
        void rfSetNodeSupport2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_NODE_SUPPORT2[] pArray);
        /// <summary>
        /// Cross-section2 follows the same pattern, so rfGetCrossSectionCount is the only
        /// cross-section count declared here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)] IrfCrossSection2 rfGetCrossSection2([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfCrossSection2 rfSetCrossSection2([In] ref RF_CROSS_SECTION2 pCrSc);
        int rfGetCrossSection2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_CROSS_SECTION2[] pArray);
        void rfSetCrossSection2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_CROSS_SECTION2[] pArray);
        #endregion Extended Objects
        #region Deletion Manipulation
        /// <summary>
        /// Deletion takes the same family-plus-BSTR pair as rfSelectObjects. It returns nothing, so
        /// a caller sees the effect only by reading counts or items again.
        /// </summary>
        void rfDeleteObjects([In] RF_STRUCTURE_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)] string list);
        #endregion Deletion Manipulation
        #region Post-Tensioning
        /// <summary>
        /// Tendons use the same count, item and bulk pattern as the structural objects. Their
        /// single-item setter takes [In] ref, so the struct is marshaled inbound only.
        /// </summary>
        int rfGetTendonCount();
        [return: MarshalAs(UnmanagedType.Interface)] IrfTendon rfGetTendon([In] int iNo, [In] ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)] IrfTendon rfSetTendon([In] ref RF_TENDON pTendon);
        int rfGetTendonArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray)] RF_TENDON[] pArray);
        void rfSetTendonArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray)] RF_TENDON[] pArray);
        #endregion Post-Tensioning
        #region Connectivity
        /// <summary>
        /// Line numbers are passed as one BSTR, the same form rfConnectMembers takes for members.
        /// </summary>
        void rfConnectLines([In, MarshalAs(UnmanagedType.BStr)] string strLineList);
        #endregion Connectivity
        #region Comments and ID
        /// <summary>
        /// The target object is addressed like the item getters, by number plus ITEM_AT, with its
        /// family chosen by type. strID crosses as a BSTR that the marshaler frees after the call.
        /// </summary>
        void rfSetObjectID([In] RF_STRUCTURE_OBJECTS type, [In] int iNo, [In] ITEM_AT at, [In, MarshalAs(UnmanagedType.BStr)] string strID);
        #endregion Comments and ID
    }
}
