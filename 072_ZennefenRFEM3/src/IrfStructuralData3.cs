/*
 * Declares the managed view of a native COM interface for reading and writing a structural model.
 * It covers nodes, lines, materials, the surface families, openings, supports, foundations,
 * releases, cross sections, members, solids and several kinds of line, plus structure type,
 * database access, selection, manipulation and deletion. Most object kinds follow one shape: a
 * count call, a single-item getter returning a per-item interface, a setter taking a struct by
 * reference, and bulk array getters and setters. Every call goes through the runtime's COM
 * marshaler, so native failure codes surface as exceptions rather than return values.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// The GUID is the interface ID the runtime passes to QueryInterface when a wrapped object is
    /// cast to this type; if the native object does not answer for it, the cast throws
    /// InvalidCastException. InterfaceIsIUnknown places the methods in vtable slots right after
    /// IUnknown's three, in declaration order, with no IDispatch slots. Inserting, removing or
    /// reordering any method therefore shifts every later slot and sends calls to the wrong native
    /// function. ComImport means instances come from wrapping native objects, not from a managed
    /// implementation.
    /// </summary>
    [Guid("5509860A-F4CB-4F78-BECE-57995344DBBF"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ComImport]
    public interface IrfStructuralData3 : IrfStructuralData2
    {
        /// <summary>
        /// No method here uses PreserveSig, so each void method stands for a native call returning
        /// an HRESULT, and a failure code is raised as an exception; there is no status value to
        /// check. rfFinishModificationEx further down takes a bCheckDuplicity flag that this form
        /// lacks.
        /// </summary>
        void rfPrepareModification();
        void rfFinishModification();
        /// <summary>
        /// Takes no argument, so it is not scoped to an object kind or a list. rfDeleteObjects at
        /// the end of the interface takes an object type and a list string instead.
        /// </summary>
        void rfDeleteStructuralData();

        //
        // Get/Set Nodes
        //

        int rfGetNodeCount();

        /// <summary>
        /// The return attribute wraps the native interface pointer in a runtime callable wrapper,
        /// and a null native pointer comes back as a null reference, so check the result before
        /// use. The ITEM_AT argument controls how iNo is read, using whatever values that enum
        /// defines.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNode rfGetNode([In]int iNo, [In]ITEM_AT at);

        /// <summary>
        /// The struct goes to the native side by reference, so RF_NODE's managed layout must match
        /// the native struct field for field or the node is read from the wrong offsets. The call
        /// hands back an IrfNode wrapper, which can also be null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNode rfSetNode([In] ref RF_NODE pNode);

        /// <summary>
        /// The caller allocates pArray. SizeParamIndex = 0 ties the element count to iSize, and the
        /// native side is told iSize, not the array's real length, so keep the two equal. [Out]
        /// copies the results back into the caller's array when the call returns. The int is the
        /// native retval, and this declaration does not fix what it counts.
        /// </summary>
        int rfGetNodeArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_NODE[] pArray);

        /// <summary>
        /// This is the write direction: elements flow from the caller's array to the native side,
        /// and iSize tells it how many to read. A mismatch between iSize and pArray.Length has the
        /// same consequence as in rfGetNodeArr.
        /// </summary>
        void rfSetNodeArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_NODE[] pArray);

        //
        // Get/Set Lines
        //

        int rfGetLineCount();

        /// <summary>
        /// These parameters carry no [In] attribute, unlike rfGetNode. For parameters passed by
        /// value, [In] is already the default, so the marshaling is the same.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLine rfGetLine(int iNo,ITEM_AT at);

        /// <summary>
        /// This ref has no [In], so by default the struct is marshaled in both directions. Any
        /// change the native side makes to pLine can show up in the caller's variable after the
        /// call, so don't reuse the struct assuming it is unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLine rfSetLine(ref RF_LINE pLine);

        int rfGetLineArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE[] pArray);

        void rfSetLineArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE[] pArray);

        //
        // Get/Set Materials
        //

        int rfGetMaterialCount();

        /// <summary>
        /// Materials have a second set of calls near the end, built on RF_MATERIAL2 and
        /// IrfMaterial2. Each array call moves only its own struct layout, so pick the pair
        /// matching the struct type you hold.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterial rfGetMaterial(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterial rfSetMaterial(ref RF_MATERIAL pMaterial);

        /// <summary>
        /// The marshaler copies element by element according to RF_MATERIAL's layout. An array of
        /// RF_MATERIAL2 cannot be passed here; the compiler rejects it because the parameter type
        /// is fixed.
        /// </summary>
        int rfGetMaterialArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MATERIAL[] pArray);

        void rfSetMaterialArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MATERIAL[] pArray);

        //
        // Get/Set Structure Surfaces
        //

        int rfGetSurfaceCount();

        /// <summary>
        /// Surfaces come in several parallel families: plain, Quad, Plane, Pipe, Rotated, BSpline,
        /// Trajectory and, further down, NURBS and Surface2. The plain, Quad and Plane calls share
        /// RF_SURFACE and IrfSurface, while each of the others has its own struct and interface
        /// type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfGetSurface(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfSetSurface(ref RF_SURFACE pSurface);

        int rfGetSurfaceArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE[] pArray);

        void rfSetSurfaceArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE[] pArray);

        /// <summary>
        /// Each surface family has its own count call, separate from rfGetSurfaceCount. A caller
        /// cannot use one family's count to stand in for another's without relying on native
        /// behaviour that is not visible here.
        /// </summary>
        int rfGetSurfaceQuadCount();

        /// <summary>
        /// Returns the same IrfSurface type as rfGetSurface and rfGetSurfacePlane. The returned
        /// type alone does not show which family call produced it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfGetSurfaceQuad(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfSetSurfaceQuad(ref RF_SURFACE pSurface);

        /// <summary>
        /// Uses the same RF_SURFACE element type as rfGetSurfaceArr, so one array type can be
        /// passed to either call. Which records come back depends on the method, not on the array.
        /// </summary>
        int rfGetSurfaceQuadArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE[] pArray);

        void rfSetSurfaceQuadArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE[] pArray);

        int rfGetSurfacePlaneCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfGetSurfacePlane(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfSetSurfacePlane(ref RF_SURFACE pSurface);

        int rfGetSurfacePlaneArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE[] pArray);

        void rfSetSurfacePlaneArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE[] pArray);

        int rfGetSurfacePipeCount();

        /// <summary>
        /// From here the surface families switch to dedicated structs and interfaces, and each
        /// struct's layout must match its own native counterpart.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfacePipe rfGetSurfacePipe(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfacePipe rfSetSurfacePipe(ref RF_SURFACE_PIPE pSurface);

        int rfGetSurfacePipeArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_PIPE[] pArray);

        void rfSetSurfacePipeArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_PIPE[] pArray);

        int rfGetSurfaceRotatedCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceRotated rfGetSurfaceRotated(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceRotated rfSetSurfaceRotated(ref RF_SURFACE_ROTATED pSurface);

        int rfGetSurfaceRotatedArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_ROTATED[] pArray);

        void rfSetSurfaceRotatedArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_ROTATED[] pArray);

        int rfGetSurfaceBSplineCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceBSpline rfGetSurfaceBSpline(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceBSpline rfSetSurfaceBSpline(ref RF_SURFACE_BSPLINE pSurface);

        int rfGetSurfaceBSplineArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_BSPLINE[] pArray);

        void rfSetSurfaceBSplineArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_BSPLINE[] pArray);

        int rfGetSurfaceTrajectoryCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceTrajectory rfGetSurfaceTrajectory(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceTrajectory rfSetSurfaceTrajectory(ref RF_SURFACE_TRAJECTORY pSurface);

        int rfGetSurfaceTrajectoryArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_TRAJECTORY[] pArray);

        void rfSetSurfaceTrajectoryArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_TRAJECTORY[] pArray);

        int rfGetOpeningCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfOpening rfGetOpening(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfOpening rfSetOpening(ref RF_OPENING pOpening);

        int rfGetOpeningArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_OPENING[] pArray);

        void rfSetOpeningArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_OPENING[] pArray);

        /// <summary>
        /// Surface grids and axes have only array calls here, with no count or single-item call in
        /// this interface. The caller picks iSize with no matching count method declared alongside.
        /// </summary>
        int rfGetSurfaceGridArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_GRID[] pArray);

        void rfSetSurfaceGridArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_GRID[] pArray);

        int rfGetSurfaceAxesArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_AXES[] pArray);

        void rfSetSurfaceAxesArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_AXES[] pArray);

        /// <summary>
        /// Variable and orthotropic thicknesses are read-only through this interface: a count, a
        /// single get and an array get, with no set calls declared.
        /// </summary>
        int rfGetThickVarCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfThickVariable rfGetThickVar(int iNo, ITEM_AT at);

        /// <summary>
        /// Same [Out] array rules as the other getters. With no setter declared, changes made to
        /// the returned structs stay in managed memory.
        /// </summary>
        int rfGetThickVarArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_THICK_VARIABLE[] pArray);

        int rfGetThickOrthoCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfThickOrtho rfGetThickOrtho(int iNo, ITEM_AT at);

        int rfGetThickOrthoArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_THICK_ORTHO[] pArray);

        //
        // Get/Set Node Supports
        //

        int rfGetNodeSupportCount();

        /// <summary>
        /// Node supports also have a second set of calls built on RF_NODE_SUPPORT2 and
        /// IrfNodeSupport2, declared near the end.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNodeSupport rfGetNodeSupport(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNodeSupport rfSetNodeSupport(ref RF_NODE_SUPPORT pSupport);

        int rfGetNodeSupportArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_NODE_SUPPORT[] pArray);

        void rfSetNodeSupportArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_NODE_SUPPORT[] pArray);

        //
        // Get/Set Line Supports
        //

        int rfGetLineSupportCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineSupport rfGetLineSupport(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineSupport rfSetLineSupport(ref RF_LINE_SUPPORT pSupport);

        int rfGetLineSupportArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_SUPPORT[] pArray);

        void rfSetLineSupportArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_SUPPORT[] pArray);

        //
        // Get/Set Surface Founds
        //

        int rfGetSurfaceFoundCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceFound rfGetSurfaceFound(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceFound rfSetSurfaceFound(ref RF_SURFACE_FOUND pFound);

        /// <summary>
        /// Surface and member foundations use separate structs, RF_SURFACE_FOUND and
        /// RF_MEMBER_FOUND, so their arrays cannot be swapped between the two sets of calls.
        /// </summary>
        int rfGetSurfaceFoundArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_FOUND[] pArray);

        void rfSetSurfaceFoundArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_FOUND[] pArray);

        //
        // Get/Set Member Founds
        //

        int rfGetMemberFoundCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberFound rfGetMemberFound(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberFound rfSetMemberFound(ref RF_MEMBER_FOUND pFound);

        int rfGetMemberFoundArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_FOUND[] pArray);

        void rfSetMemberFoundArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_FOUND[] pArray);

        //
        // Get/Set Member Releases
        //

        int rfGetMemberReleaseCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberRelease rfGetMemberRelease(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberRelease rfSetMemberRelease(ref RF_MEMBER_RELEASE pRelease);

        int rfGetMemberReleaseArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_RELEASE[] pArray);

        void rfSetMemberReleaseArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_RELEASE[] pArray);

        //
        // Get/Set Line Releases
        //

        int rfGetLineReleaseCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineRelease rfGetLineRelease(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineRelease rfSetLineRelease(ref RF_LINE_RELEASE pRelease);

        int rfGetLineReleaseArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_RELEASE[] pArray);

        void rfSetLineReleaseArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_RELEASE[] pArray);

        //
        // Get/Set Cross Sections
        //

        int rfGetCrossSectionCount();

        /// <summary>
        /// Cross sections have an extended set of calls built on RF_CROSS_SECTION2 further down.
        /// rfGetDatabaseCrSc returns a separate database interface, not a list of these items.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfCrossSection rfGetCrossSection(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfCrossSection rfSetCrossSection(ref RF_CROSS_SECTION pCrSc);

        int rfGetCrossSectionArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_CROSS_SECTION[] pArray);

        void rfSetCrossSectionArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_CROSS_SECTION[] pArray);

        //
        // Get/Set Intersections
        //

        int rfGetIntersectionCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfIntersection rfGetIntersection(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfIntersection rfSetIntersection(ref RF_INTERSECTION pIntersection);

        int rfGetIntersectionArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_INTERSECTION[] pArray);

        void rfSetIntersectionArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_INTERSECTION[] pArray);

        //
        // Get/Set Eccentricities
        //

        int rfGetEccentricityCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfEccentricity rfGetEccentricity(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfEccentricity rfSetEccentricity(ref RF_ECCENTRICITY pEccentricity);

        int rfGetEccentricityArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_ECCENTRICITY[] pArray);

        void rfSetEccentricityArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_ECCENTRICITY[] pArray);

        //
        // Get/Set Ribs
        //

        int rfGetRibCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRib rfGetRib(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRib rfSetRib(ref RF_RIB pRib);

        int rfGetRibArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_RIB[] pArray);

        void rfSetRibArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_RIB[] pArray);

        //
        // Get/Set Nonlinearities of Members
        //

        int rfGetMemberNLCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberNL rfGetMemberNL(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberNL rfSetMemberNL(ref RF_MEMBER_NL pNL);

        int rfGetMemberNLArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_NL[] pArray);

        void rfSetMemberNLArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_NL[] pArray);

        /// <summary>
        /// Member divisions use the same shape as the other kinds. Their struct is
        /// RF_MEMBER_DIVISION and the wrapper type is IrfMemberDivision.
        /// </summary>
        int rfGetMemberDivCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberDivision rfGetMemberDiv(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberDivision rfSetMemberDiv(ref RF_MEMBER_DIVISION pDivision);

        int rfGetMemberDivArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_DIVISION[] pArray);

        void rfSetMemberDivArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER_DIVISION[] pArray);

        //
        // Get/Set Members
        //

        int rfGetMemberCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMember rfGetMember(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMember rfSetMember(ref RF_MEMBER pMember);

        /// <summary>
        /// The caller owns the RF_MEMBER array and sizes it before the call. After the call, only
        /// the elements the native side wrote hold meaningful data, and the others keep their
        /// default values.
        /// </summary>
        int rfGetMemberArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER[] pArray);

        void rfSetMemberArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBER[] pArray);

        //
        // Get/Set Refinements
        //

        int rfGetRefinementCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRefinement rfGetRefinement(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRefinement rfSetRefinement(ref RF_REFINEMENT pRefinement);

        int rfGetRefinementArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_REFINEMENT[] pArray);

        void rfSetRefinementArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_REFINEMENT[] pArray);

        //
        // Get/Set Members Sets
        //

        int rfGetMembersSetCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMembersSet rfGetMembersSet(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMembersSet rfSetMembersSet(ref RF_MEMBERS_SET pSet);

        int rfGetMembersSetArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBERS_SET[] pArray);

        void rfSetMembersSetArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MEMBERS_SET[] pArray);

        //
        // Get/Set Solids
        //

        int rfGetSolidCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolid rfGetSolid(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolid rfSetSolid(ref RF_SOLID pSolid);

        int rfGetSolidArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SOLID[] pArray);

        void rfSetSolidArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SOLID[] pArray);

        //
        // Get/Set Solids Contact
        //

        int rfGetSolidContactCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidContact rfGetSolidContact(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidContact rfSetSolidContact(ref RF_SOLID_CONTACT pSolid);

        int rfGetSolidContactArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SOLID_CONTACT[] pArray);

        void rfSetSolidContactArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SOLID_CONTACT[] pArray);

        //
        // Get/Set Solids Gas
        //

        int rfGetSolidGasCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidGas rfGetSolidGas(int iNo, ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidGas rfSetSolidGas(ref RF_SOLID_GAS pSolid);

        int rfGetSolidGasArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SOLID_GAS[] pArray);

        void rfSetSolidGasArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SOLID_GAS[] pArray);

        /// <summary>
        /// Returns nothing, so a problem found during the check can only reach the caller as a
        /// failure HRESULT raised as an exception. Wrap the call in a try block if failures must be
        /// handled.
        /// </summary>
        void rfCheckStructuralData();

        //
        // Structure type
        //

        RF_STRUCTURE_TYPE rfGetStructureType();

        /// <summary>
        /// The enum crosses the boundary as its underlying integer. A value cast from an arbitrary
        /// int is passed unchanged, so only the values RF_STRUCTURE_TYPE defines carry meaning the
        /// native side shares.
        /// </summary>
        void rfSetStructureType([In]RF_STRUCTURE_TYPE structureType);

        //
        // Database
        //

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDatabaseMat rfGetDatabaseMat();

        /// <summary>
        /// Like rfGetDatabaseMat, this returns a wrapper around a native interface, which can be
        /// null if the native side supplies no pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDatabaseCrSc rfGetDatabaseCrSc();

        //
        // Selections
        //

        void rfEnableSelections([In]bool bEnable);

        /// <summary>
        /// The list string is marshaled as a BSTR that the marshaler allocates for the call and
        /// frees afterwards. The native side parses its format, and the type argument says which
        /// object kind the list refers to. A malformed list comes back as an exception.
        /// </summary>
        void rfSelectObjects([In] RF_STRUCTURE_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)] string list);

        //
        // Manipulation
        //

        void rfMoveSelectedObjects([In] ref IPOINT pPointVector);

        /// <summary>
        /// None of the manipulation calls takes an object list. What they act on is decided on the
        /// native side, and rfSelectObjects is the only call here that names objects for selection.
        /// Each parameter struct is passed by reference and must match its native layout.
        /// </summary>
        void rfCopySelectedObjects([In] ref RF_MANIPULATION_COPY pCopy);

        void rfRotateSelectedObjects([In] ref RF_MANIPULATION_ROTATE pRotate);

        void rfMirrorSelectedObjects([In] ref RF_MANIPULATION_MIRROR pMirror);

        void rfProjectSelectedObjects([In] ref RF_MANIPULATION_PROJECT pProject);

        /// <summary>
        /// The extra space in the attribute list has no effect; this follows the same by-reference
        /// struct rule as the other manipulation calls.
        /// </summary>
        void rfStretchSelectedObjects([In]  ref RF_MANIPULATION_STRETCH pStretch);

        void rfShearSelectedObjects([In]  ref RF_MANIPULATION_SHEAR pShear);

        /// <summary>
        /// The member list travels as a BSTR under the same allocation rules as rfSelectObjects.
        /// Its syntax is decided by the native side.
        /// </summary>
        void rfConnectMembers([In,MarshalAs(UnmanagedType.BStr)] string strMemberList);

        /// <summary>
        /// The int is the native retval for the object kind given by type. Because this is an int,
        /// not an interface, a failure arrives only as an exception.
        /// </summary>
        int rfGetLastObjectNo([In]RF_STRUCTURE_OBJECTS type);

        /// <summary>
        /// A C# optional parameter's default is compiled into each call site, so callers that omit
        /// the flag pass true even if the declaration later changes, until they are recompiled. In
        /// COM interop, bool is marshaled as VARIANT_BOOL by default.
        /// </summary>
        void rfFinishModificationEx([In]bool bCheckDuplicity = true);

        /// <summary>
        /// The flag is marshaled as a VARIANT_BOOL, like bCheckDuplicity. This interface declares
        /// no getter to read the setting back.
        /// </summary>
        void rfIgnoreErrors([In]bool bIgnore);

        //
        // Get/Set materials extended
        //
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterial2 rfGetMaterial2([In] int iNo, [In] ITEM_AT at);

        /// <summary>
        /// RF_MATERIAL2 is a separate layout from RF_MATERIAL. This setter and rfSetMaterial are
        /// different vtable slots, and mixing up their structs does not compile.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterial2 rfSetMaterial2([In] ref RF_MATERIAL2 pMaterial);

        /// <summary>
        /// Same caller-allocated [Out] array rules as rfGetNodeArr. iSize must equal pArray.Length
        /// because the native side trusts iSize.
        /// </summary>
        int rfGetMaterial2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MATERIAL2[] pArray);

        void rfSetMaterial2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_MATERIAL2[] pArray);

        //
        // Get/Set new lines
        //
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLine2 rfGetLine2([In] int iNo, [In] ITEM_AT at);

        /// <summary>
        /// Lines have an extended set (Line2) and further kinds: trajectory, on-surface, NURBS and
        /// parabola. Each has its own struct and wrapper interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLine2 rfSetLine2([In] ref RF_LINE2 pLine);

        int rfGetLine2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE2[] pArray);

        void rfSetLine2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE2[] pArray);

        /// <summary>
        /// Declared without a separate comment header, but this count is independent of
        /// rfGetLineCount.
        /// </summary>
        int rfGetLineTrajectoryCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineTrajectory rfGetLineTrajectory([In] int iNo, [In] ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineTrajectory rfSetLineTrajectory(ref RF_LINE_TRAJECTORY pLine);

        int rfGetLineTrajectoryArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_TRAJECTORY[] pArray);

        void rfSetLineTrajectoryArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_TRAJECTORY[] pArray);

        int rfGetLineOnSurfaceCount();

        /// <summary>
        /// iNo is marked [In] and at is not. Both are by-value parameters, so the marshaling is the
        /// same.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineOnSurface rfGetLineOnSurface([In] int iNo, ITEM_AT at);

        /// <summary>
        /// Marked [In] ref, so the struct is passed by reference in the caller-to-native direction.
        /// Keep RF_LINE_ONSURFACE's layout in step with the native struct.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineOnSurface rfSetLineOnSurface([In] ref RF_LINE_ONSURFACE pLine);

        int rfGetLineOnSurfaceArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_ONSURFACE[] pArray);

        void rfSetLineOnSurfaceArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_ONSURFACE[] pArray);

        /// <summary>
        /// NURBS lines use RF_LINE_NURBS and IrfLineNURBS. Their array calls follow the same iSize
        /// and SizeParamIndex rule as the rest.
        /// </summary>
        int rfGetLineNURBSCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineNURBS rfGetLineNURBS([In] int iNo, [In] ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineNURBS rfSetLineNURBS([In] ref RF_LINE_NURBS pLine);

        int rfGetLineNURBSArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_NURBS[] pArray);

        void rfSetLineNURBSArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_NURBS[] pArray);

        /// <summary>
        /// Parabola lines add another family with its own count, get, set and array calls, declared
        /// after the NURBS calls.
        /// </summary>
        int rfGetLineParabolaCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineParabola rfGetLineParabola([In] int iNo, [In] ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineParabola rfSetLineParabola([In] ref RF_LINE_PARABOLA pLine);

        int rfGetLineParabolaArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_PARABOLA[] pArray);

        void rfSetLineParabolaArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_LINE_PARABOLA[] pArray);

        //
        // Get/Set new structure surfaces
        //
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface2 rfGetSurface2([In] int iNo, ITEM_AT at);

        /// <summary>
        /// RF_SURFACE2 is distinct from RF_SURFACE. The Surface2 calls and the original surface
        /// calls occupy different vtable slots and accept different element types.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface2 rfSetSurface2([In] ref RF_SURFACE2 pSurface);

        int rfGetSurface2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE2[] pArray);

        void rfSetSurface2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE2[] pArray);

        /// <summary>
        /// NURBS surfaces have their own count and their own struct and wrapper, separate from the
        /// B-spline family declared earlier.
        /// </summary>
        int rfGetSurfaceNURBSCount();

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceNURBS rfGetSurfaceNURBS([In] int iNo, [In] ITEM_AT at);

        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceNURBS rfSetSurfaceNURBS([In] ref RF_SURFACE_NURBS pSurface);

        int rfGetSurfaceNURBSArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_NURBS[] pArray);

        void rfSetSurfaceNURBSArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_NURBS[] pArray);

        /// <summary>
        /// Like the earlier surface-axes array calls, axes input has only array calls here, so the
        /// caller chooses iSize without a matching count method.
        /// </summary>
        int rfGetSurfaceAxesInputArr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_AXES_INPUT[] pArray);

        void rfSetSurfaceAxesInputArr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_SURFACE_AXES_INPUT[] pArray);

        //
        // Get/Set node supports extended
        //
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNodeSupport2 rfGetNodeSupport2([In] int iNo, [In] ITEM_AT at);

        /// <summary>
        /// Extended node supports use RF_NODE_SUPPORT2. The original node-support calls remain in
        /// their earlier slots, and both sets stay callable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNodeSupport2 rfSetNodeSupport2([In] ref RF_NODE_SUPPORT2 pSupport);

        int rfGetNodeSupport2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_NODE_SUPPORT2[] pArray);

        void rfSetNodeSupport2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_NODE_SUPPORT2[] pArray);

        //
        // Get/Set cross sections extended
        //
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfCrossSection2 rfGetCrossSection2([In] int iNo, [In] ITEM_AT at);

        /// <summary>
        /// Extended cross sections use RF_CROSS_SECTION2, with the same setter and array pattern as
        /// the other extended sets.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfCrossSection2 rfSetCrossSection2([In] ref RF_CROSS_SECTION2 pCrSc);

        int rfGetCrossSection2Arr([In] int iSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_CROSS_SECTION2[] pArray);

        /// <summary>
        /// This is the last extended array setter before rfDeleteObjects. Adding new methods
        /// anywhere but after rfDeleteObjects would shift the slots of the calls that follow.
        /// </summary>
        void rfSetCrossSection2Arr([In] int iSize, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] RF_CROSS_SECTION2[] pArray);

        // DeleteObjects
        void rfDeleteObjects([In] RF_STRUCTURE_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)] string list);
    }
}
