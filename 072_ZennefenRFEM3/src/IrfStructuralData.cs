/*
 * Declares the managed view of a COM interface, identified by its GUID and laid out on IUnknown,
 * through which the objects of a structural model held by a native application are read and
 * written. For most kinds of object it repeats the same five calls: a count, a single-item getter
 * keyed by a number and an ITEM_AT value that returns a further COM interface, a setter that takes
 * a struct by reference and returns that interface, and bulk read and write calls that take a size
 * and a struct array allocated by the caller. After those groups come a few read-only getters,
 * structure-type and database accessors, and calls that select objects and manipulate the
 * selection. Because the interface derives from IUnknown, the runtime dispatches each call by
 * vtable slot, so the order of the declarations is part of the binary contract with the native
 * side.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    // RF-BUILDER COM Interface
    [ComImport]
    [Guid("3A19E014-3DAB-439B-8F0A-07FCFDBC3E30")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IrfStructuralData
    {
        // ------------------------------------------------------
        void rfPrepareModification();
        /// <summary>
        /// No member here sets PreserveSig, so a void method returns nothing on success, and a
        /// failing HRESULT from the native side is turned into a managed exception instead of being
        /// returned.
        /// </summary>
        void rfFinishModification();
        void rfDeleteStructuralData();

        // ------------------------------------------------------
        // Nodes
        int rfGetNodeCount();
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. The COM
        /// reference it holds is released when the wrapper is collected or explicitly released with
        /// Marshal.ReleaseComObject, not when the caller stops using the object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNode rfGetNode([In]int iNo, [In]ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNode rfSetNode([In]ref RF_NODE pNode);
        /// <summary>
        /// [Out] with LPArray passes a pointer to the first element of an array the caller already
        /// allocated, and copies the element values back after the call. A null array reaches the
        /// native side as a null pointer. The int result is the native method's retval; failure is
        /// reported through the HRESULT, not through this number.
        /// </summary>
        int rfGetNodeArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_NODE[] pArray);
        /// <summary>
        /// No SizeParamIndex is given, so the native side receives only a pointer, and iSize is its
        /// sole length information. Keeping iSize no larger than pArray.Length is the caller's job,
        /// because the marshaller does not tie the two together.
        /// </summary>
        void rfSetNodeArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_NODE[] pArray);

        // ------------------------------------------------------
        // Lines
        int rfGetLineCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLine rfGetLine(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLine rfSetLine(ref RF_LINE pLine);
        int rfGetLineArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LINE[] pArray);
        /// <summary>
        /// The array is [In] only, so for non-blittable element layouts anything the native side
        /// writes into the elements is not copied back into pArray.
        /// </summary>
        void rfSetLineArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LINE[] pArray);

        // ------------------------------------------------------
        // Materials
        int rfGetMaterialCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterial rfGetMaterial(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMaterial rfSetMaterial(ref RF_MATERIAL pMaterial);
        int rfGetMaterialArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MATERIAL[] pArray);
        void rfSetMaterialArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MATERIAL[] pArray);

        // ------------------------------------------------------
        // Surfaces, General
        int rfGetSurfaceCount();
        /// <summary>
        /// General surfaces, and the quadrilateral and n-sided plane groups below, all share the
        /// IrfSurface interface and the RF_SURFACE struct, so data read through one group has the
        /// same managed layout as the others.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfGetSurface(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfSetSurface(ref RF_SURFACE pSurface);
        int rfGetSurfaceArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE[] pArray);
        void rfSetSurfaceArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE[] pArray);


        // ------------------------------------------------------
        // Surfaces, Plain Quadrilateral
        int rfGetSurfaceQuadCount();
        /// <summary>
        /// The quadrilateral group is reached through its own methods, and so its own vtable slots,
        /// even though its types match the general surface methods. Swapping a call with its
        /// counterpart in another group still compiles but reaches a different native method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfGetSurfaceQuad(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfSetSurfaceQuad(ref RF_SURFACE pSurface);
        int rfGetSurfaceQuadArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE[] pArray);
        void rfSetSurfaceQuadArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE[] pArray);

        // ------------------------------------------------------
        // Surfaces, N-Sided Plane
        int rfGetSurfacePlaneCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfGetSurfacePlane(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurface rfSetSurfacePlane(ref RF_SURFACE pSurface);
        int rfGetSurfacePlaneArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE[] pArray);
        void rfSetSurfacePlaneArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE[] pArray);

        // ------------------------------------------------------
        // Surfaces, Pipe
        int rfGetSurfacePipeCount();
        /// <summary>
        /// Pipe, rotated, B-spline and trajectory surfaces each have their own interface and struct
        /// type, so an RF_SURFACE array cannot be passed to their array methods.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfacePipe rfGetSurfacePipe(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfacePipe rfSetSurfacePipe(ref RF_SURFACE_PIPE pSurface);
        int rfGetSurfacePipeArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_PIPE[] pArray);
        void rfSetSurfacePipeArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_PIPE[] pArray);

        // ------------------------------------------------------
        // Surfaces, Extruded by Angle
        int rfGetSurfaceRotatedCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceRotated rfGetSurfaceRotated(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceRotated rfSetSurfaceRotated(ref RF_SURFACE_ROTATED pSurface);
        int rfGetSurfaceRotatedArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_ROTATED[] pArray);
        void rfSetSurfaceRotatedArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_ROTATED[] pArray);

        // ------------------------------------------------------
        // Surfaces, B-Spline Tension
        int rfGetSurfaceBSplineCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceBSpline rfGetSurfaceBSpline(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceBSpline rfSetSurfaceBSpline(ref RF_SURFACE_BSPLINE pSurface);
        int rfGetSurfaceBSplineArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_BSPLINE[] pArray);
        void rfSetSurfaceBSplineArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_BSPLINE[] pArray);

        // ------------------------------------------------------
        // Surfaces, Trajectory
        int rfGetSurfaceTrajectoryCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceTrajectory rfGetSurfaceTrajectory(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceTrajectory rfSetSurfaceTrajectory(ref RF_SURFACE_TRAJECTORY pSurface);
        int rfGetSurfaceTrajectoryArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_TRAJECTORY[] pArray);
        void rfSetSurfaceTrajectoryArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_TRAJECTORY[] pArray);



        // ------------------------------------------------------
        // Openings
        int rfGetOpeningCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfOpening rfGetOpening(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfOpening rfSetOpening(ref RF_OPENING pOpening);
        int rfGetOpeningArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_OPENING[] pArray);
        void rfSetOpeningArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_OPENING[] pArray);


        // ------------------------------------------------------
        // Surface Settings
        int rfGetSurfaceGridArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_GRID[] pArray);
        /// <summary>
        /// Surface grid and axis settings offer only bulk array access, with no count method and no
        /// single-item interface in this declaration, so the caller has to size the array from some
        /// other source.
        /// </summary>
        void rfSetSurfaceGridArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_GRID[] pArray);

        int rfGetSurfaceAxesArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_AXES[] pArray);
        void rfSetSurfaceAxesArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_AXES[] pArray);

        // ------------------------------------------------------
        // Surface Thickness
        int rfGetThickVarCount();
        /// <summary>
        /// Variable and orthotropic thickness entries can be counted and read, singly or as arrays,
        /// but this interface declares no setters for either.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfThickVariable rfGetThickVar(int iNo, ITEM_AT at);
        int rfGetThickVarArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_THICK_VARIABLE[] pArray);

        int rfGetThickOrthoCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfThickOrtho rfGetThickOrtho(int iNo, ITEM_AT at);
        int rfGetThickOrthoArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_THICK_ORTHO[] pArray);

        // ------------------------------------------------------
        // Nodal Supports
        int rfGetNodeSupportCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNodeSupport rfGetNodeSupport(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfNodeSupport rfSetNodeSupport(ref RF_NODE_SUPPORT pSupport);
        int rfGetNodeSupportArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_NODE_SUPPORT[] pArray);
        void rfSetNodeSupportArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_NODE_SUPPORT[] pArray);

        // ------------------------------------------------------
        // Line Supports
        int rfGetLineSupportCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineSupport rfGetLineSupport(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineSupport rfSetLineSupport(ref RF_LINE_SUPPORT pSupport);
        int rfGetLineSupportArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LINE_SUPPORT[] pArray);
        void rfSetLineSupportArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LINE_SUPPORT[] pArray);

        // ------------------------------------------------------
        // Surface Supports (Elastic Foundations)
        int rfGetSurfaceFoundCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceFound rfGetSurfaceFound(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSurfaceFound rfSetSurfaceFound(ref RF_SURFACE_FOUND pFound);
        int rfGetSurfaceFoundArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_FOUND[] pArray);
        void rfSetSurfaceFoundArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SURFACE_FOUND[] pArray);

        // ------------------------------------------------------
        // Member Supports (Elastic Foundations)
        int rfGetMemberFoundCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberFound rfGetMemberFound(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberFound rfSetMemberFound(ref RF_MEMBER_FOUND pFound);
        int rfGetMemberFoundArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_FOUND[] pArray);
        void rfSetMemberFoundArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_FOUND[] pArray);

        // ------------------------------------------------------
        // Member Stiffness Modification
        int rfGetMemberReleaseCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberRelease rfGetMemberRelease(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberRelease rfSetMemberRelease(ref RF_MEMBER_RELEASE pRelease);
        int rfGetMemberReleaseArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_RELEASE[] pArray);
        void rfSetMemberReleaseArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_RELEASE[] pArray);

        /// <summary>
        /// Line releases sit in the same block as member releases, but they use their own interface
        /// and struct type, so the two cannot be mixed in array calls.
        /// </summary>
        int rfGetLineReleaseCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineRelease rfGetLineRelease(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfLineRelease rfSetLineRelease(ref RF_LINE_RELEASE pRelease);
        int rfGetLineReleaseArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_LINE_RELEASE[] pArray);
        void rfSetLineReleaseArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_LINE_RELEASE[] pArray);

        // ------------------------------------------------------
        // Cross-Sections
        int rfGetCrossSectionCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfCrossSection rfGetCrossSection(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfCrossSection rfSetCrossSection(ref RF_CROSS_SECTION pCrSc);
        int rfGetCrossSectionArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_CROSS_SECTION[] pArray);
        void rfSetCrossSectionArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_CROSS_SECTION[] pArray);

        // ------------------------------------------------------
        // Line Intersections
        int rfGetIntersectionCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfIntersection rfGetIntersection(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfIntersection rfSetIntersection(ref RF_INTERSECTION pIntersection);
        int rfGetIntersectionArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_INTERSECTION[] pArray);
        void rfSetIntersectionArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_INTERSECTION[] pArray);

        // ------------------------------------------------------
        // Eccentricity
        int rfGetEccentricityCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfEccentricity rfGetEccentricity(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfEccentricity rfSetEccentricity(ref RF_ECCENTRICITY pEccentricity);
        int rfGetEccentricityArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_ECCENTRICITY[] pArray);
        void rfSetEccentricityArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_ECCENTRICITY[] pArray);

        // ------------------------------------------------------
        // Line Ribs
        int rfGetRibCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRib rfGetRib(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRib rfSetRib(ref RF_RIB pRib);
        int rfGetRibArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_RIB[] pArray);
        void rfSetRibArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_RIB[] pArray);


        // ------------------------------------------------------
        // Member Nonlinearities
        int rfGetMemberNLCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberNL rfGetMemberNL(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberNL rfSetMemberNL(ref RF_MEMBER_NL pNL);
        int rfGetMemberNLArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_NL[] pArray);
        void rfSetMemberNLArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_NL[] pArray);

        // ------------------------------------------------------
        // Internal Member Divisions
        int rfGetMemberDivCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberDivision rfGetMemberDiv(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMemberDivision rfSetMemberDiv(ref RF_MEMBER_DIVISION pDivision);
        int rfGetMemberDivArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_DIVISION[] pArray);
        void rfSetMemberDivArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER_DIVISION[] pArray);

        // ------------------------------------------------------
        // Members
        int rfGetMemberCount();
        /// <summary>
        /// Members come after the blocks for their supports, releases, nonlinearities and divisions
        /// only because of vtable order. Moving this block next to related groups would shift every
        /// later slot and break binding.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMember rfGetMember(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMember rfSetMember(ref RF_MEMBER pMember);
        int rfGetMemberArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER[] pArray);
        void rfSetMemberArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MEMBER[] pArray);

        // ------------------------------------------------------
        // Member Refinements
        int rfGetRefinementCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRefinement rfGetRefinement(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfRefinement rfSetRefinement(ref RF_REFINEMENT pRefinement);
        int rfGetRefinementArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_REFINEMENT[] pArray);
        void rfSetRefinementArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_REFINEMENT[] pArray);

        // ------------------------------------------------------
        // Member Sets
        int rfGetMembersSetCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMembersSet rfGetMembersSet(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfMembersSet rfSetMembersSet(ref RF_MEMBERS_SET pSet);
        int rfGetMembersSetArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_MEMBERS_SET[] pArray);
        void rfSetMembersSetArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_MEMBERS_SET[] pArray);

        // ------------------------------------------------------
        // Solids
        int rfGetSolidCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolid rfGetSolid(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolid rfSetSolid(ref RF_SOLID pSolid);
        int rfGetSolidArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SOLID[] pArray);
        void rfSetSolidArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SOLID[] pArray);

        // ------------------------------------------------------
        // Solid Nonlinearity - Contact Between Two Bodies
        int rfGetSolidContactCount();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidContact rfGetSolidContact(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidContact rfSetSolidContact(ref RF_SOLID_CONTACT pSolid);
        int rfGetSolidContactArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SOLID_CONTACT[] pArray);
        void rfSetSolidContactArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SOLID_CONTACT[] pArray);

        // ------------------------------------------------------
        // Solid Nonlinearity - Gaps
        int rfGetSolidGasCount();
        /// <summary>
        /// Renaming a member such as rfGetSolidGas in C# does not affect binding, because IUnknown
        /// dispatch uses only the slot position. Reordering members or inserting a new one before
        /// this point, however, does break binding.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidGas rfGetSolidGas(int iNo, ITEM_AT at);
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfSolidGas rfSetSolidGas(ref RF_SOLID_GAS pSolid);
        int rfGetSolidGasArr([In]int iSize, [Out, MarshalAs(UnmanagedType.LPArray)]RF_SOLID_GAS[] pArray);
        void rfSetSolidGasArr([In]int iSize, [In, MarshalAs(UnmanagedType.LPArray)]RF_SOLID_GAS[] pArray);

        // ------------------------------------------------------
        // Other
        void rfCheckStructuralData();

        /// <summary>
        /// The structure type crosses the boundary as a plain enum value in both directions:
        /// returned as the retval here, and passed by value to rfSetStructureType.
        /// </summary>
        RF_STRUCTURE_TYPE rfGetStructureType();
        void rfSetStructureType([In]RF_STRUCTURE_TYPE structureType);

        /// <summary>
        /// Both database accessors return further COM interfaces, wrapped in runtime callable
        /// wrappers in the same way as the object getters above.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDatabaseMat rfGetDatabaseMat();
        [return: MarshalAs(UnmanagedType.Interface)]
        IrfDatabaseCrSc rfGetDatabaseCrSc();

        // ------------------------------------------------------
        void rfEnableSelections([In]bool bEnable);
        /// <summary>
        /// list is marshalled as a BSTR, and a null string reaches the native side as a null BSTR.
        /// The text format of the list is defined by the native application, not by this
        /// declaration.
        /// </summary>
        void rfSelectObjects([In]RF_STRUCTURE_OBJECTS type, [In, MarshalAs(UnmanagedType.BStr)]string list);
        /// <summary>
        /// This call and the manipulation calls after it take their parameter struct by reference
        /// with [In]. The struct is passed by pointer, and for non-blittable layouts any native
        /// edits are not copied back to the caller.
        /// </summary>
        void rfMoveSelectedObjects([In]ref IPOINT pPointVector);
        void rfCopySelectedObjects([In]ref RF_MANIPULATION_COPY pCopy);
        void rfRotateSelectedObjects([In]ref RF_MANIPULATION_ROTATE pRotate);
        void rfMirrorSelectedObjects([In]ref RF_MANIPULATION_MIRROR pMirror);
        void rfProjectSelectedObjects([In]ref RF_MANIPULATION_PROJECT pProject);
        void rfStretchSelectedObjects([In]ref RF_MANIPULATION_STRETCH pStretch);
        void rfShearSelectedObjects([In]ref RF_MANIPULATION_SHEAR pShear);
        /// <summary>
        /// strMemberList uses the same BSTR marshalling as the list passed to rfSelectObjects.
        /// </summary>
        void rfConnectMembers([In, MarshalAs(UnmanagedType.BStr)]string strMemberList);
        /// <summary>
        /// The result is the native retval for the given object kind. A failing call raises an
        /// exception rather than returning a sentinel number.
        /// </summary>
        int rfGetLastObjectNo([In]RF_STRUCTURE_OBJECTS type);

        // ------------------------------------------------------
    }
}
